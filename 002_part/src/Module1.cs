internal partial class Module1 {
	internal static double VersionCodeToVersionDouble(OfficeVer ver) {
		double returnValue;
		switch (ver) {
			case OfficeVer.OfficeV35: returnValue = 3.5; break;
			case OfficeVer.OfficeV40: returnValue = 4.0; break;
			case OfficeVer.OfficeV45: returnValue = 4.5; break;
			case OfficeVer.OfficeV50: returnValue = 5.0; break;
			case OfficeVer.OfficeV60: returnValue = 6.0; break;
			case OfficeVer.Office95: returnValue = 7.0; break;
			case OfficeVer.Office97: returnValue = 8.0; break;
			case OfficeVer.Office2000: returnValue = 9.0; break;
			case OfficeVer.Office2002: returnValue = 10.0; break;
			case OfficeVer.Office2003: returnValue = 11.0; break;
			case OfficeVer.Office2007: returnValue = 12.0; break;
			case OfficeVer.OfficeV13: returnValue = 13.0; break;
			case OfficeVer.Office2010: returnValue = 14.0; break;
			case OfficeVer.Office2013: returnValue = 15.0; break;
			case OfficeVer.Office2016: returnValue = 16.0; break;
			case OfficeVer.OfficeV17: returnValue = 17.0; break;
			case OfficeVer.OfficeV18: returnValue = 18.0; break;
			case OfficeVer.OfficeV19: returnValue = 19.0; break;
			case OfficeVer.OfficeV20: returnValue = 20.0; break;
			case OfficeVer.OfficeANY: returnValue = 0.0; break;
			default: returnValue = 0.0; break;
		}
		return returnValue;
	}

	internal static OfficeVer VersionDoubleToVersionCode(double ver) {
		OfficeVer returnValue;
		if (ver<8.5)
			returnValue = OfficeVer.Office97;
		else if (ver<9.5)
			returnValue = OfficeVer.Office2000;
		else if (ver<10.5)
			returnValue = OfficeVer.Office2002;
		else if (ver<11.5)
			returnValue = OfficeVer.Office2003;
		else if (ver<12.5)
			returnValue = OfficeVer.Office2007;
		else if (ver<13.5)
			returnValue = OfficeVer.OfficeV13;
		else if (ver<14.5)
			returnValue = OfficeVer.Office2010;
		else if (ver<15.5)
			returnValue = OfficeVer.Office2013;
		else if (ver<16.5)
			returnValue = OfficeVer.Office2016;
		else if (ver<17.5)
			returnValue = OfficeVer.OfficeV17;
		else if (ver<18.5)
			returnValue = OfficeVer.OfficeV18;
		else if (ver<19.5)
			returnValue = OfficeVer.OfficeV19;
		else if (ver<20.5)
			returnValue = OfficeVer.OfficeV20;
		else 
			returnValue = OfficeVer.OfficeANY;
		return returnValue;
	}

	internal static SKUActivated ProductAndLevelToSKU(ProdCode prod, LevCode lev) {
		SKUActivated returnValue;
		if (prod==ProdCode.ChemDrawPro3DandOffice && lev==LevCode.Prof)
			returnValue = SKUActivated.ProfessionalOffice;
		else if (prod==ProdCode.eChemDrawPro && lev==LevCode.Prof)
			returnValue = SKUActivated.Professional;
		else if (prod==ProdCode.ChemDraw && lev==LevCode.StOf)
			returnValue = SKUActivated.Standard;
		else
			returnValue = SKUActivated.Enterprise;
		return returnValue;
	}

	internal unsafe static void SKUToProductAndLevel(SKUActivated inSKU, ProdCode* outProd, LevCode* outLev) {
		switch(inSKU) {
			case SKUActivated.ProfessionalOffice:
				*outProd = ProdCode.ChemDrawPro3DandOffice;
				*outLev = LevCode.Prof;
				break;

			case SKUActivated.Professional:
				*outProd = ProdCode.eChemDrawPro;
				*outLev = LevCode.Prof;
				break;

			case SKUActivated.Standard:
				*outProd = ProdCode.ChemDraw;
				*outLev = LevCode.StOf;
				break;

			default:
				*outProd = ProdCode.ChemUnknown;
				*outLev = LevCode.Ent;
				break;
		}
	}   

	internal static ProdCode ProductCodeToProductFamilyCode(ProdCode prod) {
		ProdCode rv = ProdCode.ChemUnknown;

		switch(prod) {
			case ProdCode.ChemDraw:
			case ProdCode.eChemStandAlone:
			case ProdCode.eChemDrawPro:
				rv = ProdCode.ChemDraw; break;

			case ProdCode.ChemDrawPro: 
			case ProdCode.eChemInkPro: 
				rv = ProdCode.ChemDrawPro; break;

			case ProdCode.ChemInk: 
			case ProdCode.eChemStudent: 
				rv = ProdCode.ChemInk; break;

			case ProdCode.ChemDraw3D:
				rv = ProdCode.ChemDraw3D; break;

			case ProdCode.ChemOffice: 
			case ProdCode.eChemDrawPro3D: 
			case ProdCode.ChemDrawPro3DandOffice: 
				rv = ProdCode.ChemOffice; break;

			case ProdCode.ChemFinder: 
				rv = ProdCode.ChemFinder; break;

			case ProdCode.OpenIt: 
				rv = ProdCode.OpenIt; break;

			case ProdCode.ChemDrawPro3D:
				rv = ProdCode.ChemDrawPro3D; break;

			case ProdCode.ChemDrawPro3Dx64:
				rv = ProdCode.ChemDrawPro3Dx64; break;

			case ProdCode.Draw2DX64:
				rv = ProdCode.Draw2DX64; break;

			case ProdCode.ThreeD32:
				rv = ProdCode.ThreeD32; break;

			case ProdCode.ChemDrawPro3D32:
				rv = ProdCode.ChemDrawPro3D32; break;

			case ProdCode.ChemOffice32:
				rv = ProdCode.ChemOffice32; break;

			case ProdCode.Product14:
				rv = ProdCode.Product14; break;

			case ProdCode.Product15:
				rv = ProdCode.Product15; break;

			case ProdCode.Product16:
				rv = ProdCode.Product16; break;

			case ProdCode.ChemDraw3DandOffice: 
			case ProdCode.ChemDraw3DandOffice32: 
				rv = ProdCode.ChemDraw3DandOffice; break;

			case ProdCode.Product18:
				rv = ProdCode.Product18; break;

			case ProdCode.Product19:
				rv = ProdCode.Product19; break;

			case ProdCode.Product20:
				rv = ProdCode.Product20; break;

			case ProdCode.Product21:
				rv = ProdCode.Product21; break;

			case ProdCode.Product22:
				rv = ProdCode.Product22; break;

			case ProdCode.Product23:
				rv = ProdCode.Product23; break;

			case ProdCode.Product25:
				rv = ProdCode.Product25; break;

			case ProdCode.Product26:
				rv = ProdCode.Product26; break;

			case ProdCode.Product29:
				rv = ProdCode.Product29; break;

			case ProdCode.ProEno:
				rv = ProdCode.ProEno; break;

			default:
				break;
		}
		return rv;
	}

	internal unsafe static bool IsValidatedBy(ProgInfo* whatToActivate, ProdCode potentialParentProd, LevCode potentialParentLev) {
		ProgInfo.ValidProductAndLevel* endptr=*(ProgInfo.ValidProductAndLevel**)((byte*)whatToActivate+4);
		for (ProgInfo.ValidProductAndLevel* valprodlevptr=*(ProgInfo.ValidProductAndLevel**)whatToActivate;
				valprodlevptr!=endptr;
				valprodlevptr=(ProgInfo.ValidProductAndLevel*)((byte*)valprodlevptr+8)
		    ) {
			ProdCode prod=*(ProdCode*)valprodlevptr;
			LevCode lev=*(LevCode*)((byte*)valprodlevptr+4);
			if (IsValidatedBy (prod, lev, potentialParentProd, potentialParentLev)) {
				*(ProdCode*)((byte*)whatToActivate+12)=prod;
				*(LevCode*)((byte*)whatToActivate+16)=lev;
				return true;
			}
		}
		return false;
	}

	internal static bool IsValidatedBy(double verToBeChecked, double potentialParentVer) {
		return ( (verToBeChecked-0.01<=potentialParentVer) && !IsExcludedParentVersion(potentialParentVer) );
	}

	internal unsafe static ProgInfo.ValidProductAndLevel* GetValidProductsEnd(std.ProductLevelVector* V) {
		return *(ProgInfo.ValidProductAndLevel**)((byte*)V+4);
	}

	internal unsafe static ProgInfo.ValidProductAndLevel* GetValidProductsBegin(std.ProductLevelVector* V) {
		return *(ProgInfo.ValidProductAndLevel**)V;
	}

	internal unsafe static std.NarrowString* StringReplace(std.NarrowString* str,uint _Off,uint _N0,sbyte* _Ptr) {
		return StringReplace(str,_Off,_N0,_Ptr,strlen(_Ptr));
	}

	internal unsafe static void ReplaceCopyBlocks(std.NarrowStringReplaceLambda.__l2.oi* _This,sbyte* _New_ptr,sbyte* _Old_ptr,uint _Old_size,uint _Off,uint _N0,sbyte* _Ptr,uint _Count) {
		memcpy((void*)_New_ptr,(void*)_Old_ptr,_Off);
		memcpy((void*)(_New_ptr+_Off),(void*)_Ptr,_Count);
		memcpy((void*)(_New_ptr+_Off+_Count),(void*)(_Old_ptr+_Off+_N0),_Old_size-_N0-_Off+1u);
	}

	internal unsafe static void* @new(uint size,void* _Where,af.__clr_placement_new_t tag) {
		return _Where;
	}
 
	internal static double time_difference_in_sec(long _Time1,long _Time2) {
	// return difference, in seconds, between _Time1 and _Time2, as double
		return _difftime64(_Time1,_Time2);
	}

	internal unsafe static long fn_mktime(tm* _Tm) {
		return _mktime64(_Tm);
	}

	internal unsafe static bool is_not_equal_to(FNELicense* self,FNELicense* rhs) {
		return !AreLicensesEqual(self,rhs);
	}

	internal unsafe static void SetExpDate(FNELicense* self,bool* exp) {
		*((byte*)self+48)=*(byte*)exp;
	}

	internal unsafe static bool IsCustomSKUorInternational(FNEActivation* self) {
		return *((byte*)self+4)!=0;
	}

	internal unsafe static cs.CriticalSection* InitCriticalSection(cs.CriticalSection* _This) {
		InitializeCriticalSectionAndSpinCount((_RTL_CRITICAL_SECTION*)_This,4000u);
		return _This;
	}

	internal unsafe static void DestroyCriticalSection(cs.CriticalSection* self) {
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
	}

	internal unsafe static void Enter(cs.CriticalSection* self) {
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)self);
	}

	internal unsafe static void Leave(cs.CriticalSection* self) {
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)self);
	}

	internal unsafe static cs.CriticalSectionLocker* InitCriticalSectionLocker(cs.CriticalSectionLocker* self,cs.CriticalSection* cs) {
		*(void**)self=cs;
		EnterCriticalSection(*(_RTL_CRITICAL_SECTION**)self);
		return self;
	}

	internal unsafe static void ReleaseCriticalSectionLocker(cs.CriticalSectionLocker* self) {
		if (*(void**)self!=null) {
			LeaveCriticalSection(*(_RTL_CRITICAL_SECTION**)self);
		}
	}

	internal unsafe static void PushBackLicense(std.LicenseVector* self,FNELicense* _Val) {
		EmplaceBackLicense(self,_Val);
	}

	internal unsafe static void EmplaceBackLicense(std.LicenseVector* self,FNELicense* V) {
		FNELicense** lastSlot=(FNELicense**)((byte*)self+4);
		if (*lastSlot!=*(FNELicense**)((byte*)self+8)) {
			ConstructLicenseCopy(*lastSlot,V);
			*lastSlot=(FNELicense*)((byte*)*lastSlot+88);
		} else {
			EmplaceLicenseReallocate(self,*lastSlot,V);
		}
	}

	internal unsafe static void EmplaceBackLicenseUnchecked(std.LicenseVector* self,FNELicense* V) {
		FNELicense** lastSlot=(FNELicense**)((byte*)self+4);
		ConstructLicenseCopy(*lastSlot,V);
		*lastSlot=(FNELicense*)((byte*)*lastSlot+88);
	}

	internal unsafe static sbyte* StringEnd(std.NarrowString* self) {
		sbyte* adr=(sbyte*)self;
		if (16u<=*(uint*)((byte*)self+20)) {
			adr=*(sbyte**)self;
		}
		return adr+*(int*)((byte*)self+16);
	}

	internal unsafe static sbyte* StringData(std.NarrowString* self) {
		sbyte* adr=(sbyte*)self;
		if (16u<=*(uint*)((byte*)self+20)) {
			adr=*(sbyte**)self;
		}
		return adr;
	}

	internal unsafe static std.NarrowString* StringAppendChar(std.NarrowString* self,sbyte _Ch) {
		StringPushBack(self,_Ch);
		return self;
	}

	internal unsafe static void DestroyLicenseRange(std.LicenseVector* self,FNELicense* _First,FNELicense* _Last) {
	}

	internal unsafe static void CopyConstructLicenseVector(std.LicenseVector* self,std.LicenseVector* _Right,std.ej tag) {
		CopyAllocator((std.LicenseAllocator*)self,(std.LicenseAllocator*)_Right);
		InitSkuList((std.SkuList*)self);
		FNELicense* last=*(FNELicense**)((byte*)_Right+4);
		FNELicense* first=*(FNELicense**)_Right;
		AssignLicenses(self,first,last,default(std.forward_iterator_tag));
	}

	internal unsafe static void MoveConstructLicenseVector(std.LicenseVector* self,std.LicenseVector* _Right,std.ei tag) {
		*(int*)self=*(int*)_Right;
		*(int*)((byte*)self+4)=*(int*)((byte*)_Right+4);
		*(int*)((byte*)self+8)=*(int*)((byte*)_Right+8);
		*(int*)_Right=0;
		*(int*)((byte*)_Right+4)=0;
		*(int*)((byte*)_Right+8)=0;
	}

	internal unsafe static bool StringLessThanWithUChar(sbyte* _Left,std.NarrowString* _Right) {
		return StringGreaterThanChars(_Right,_Left);
	}

	internal unsafe static std.LicenseVector* AsLicenseVector(std.LicenseVector* _Val) {
		return _Val;
	}

	internal unsafe static FNELicense* _Get_unwrapped(FNELicense* _Arg) {
		return _Arg;
	}

	internal unsafe static void ConstructLicenseAt(std.LicenseAllocator* allocator,FNELicense* _Ptr,FNELicense* _Val) {
		ConstructLicenseCopy(_Ptr,_Val);
	}

	internal unsafe static void CopyAllocatorState(std.hx* _Left,std.hx* _Right) {
	}

	internal unsafe static void CopyAllocator(std.LicenseAllocator* _Left,std.LicenseAllocator* _Right) {
	}

	internal unsafe static void AssignLicenseRange(std.LicenseVector* self,FNELicense* _First,FNELicense* _Last) {
		AssignLicenses(self,_First,_Last,default(std.forward_iterator_tag));
	}

	internal unsafe static FNELicense* DereferenceLicenseIterator(FNELicense** _It) {
		return *_It;
	}

	internal unsafe static void ChangeLicenseArray(std.LicenseVector* self,FNELicense* _Newvec,uint _Newsize,uint _Newcapacity) {
		FNELicense** firstSlot=(FNELicense**)self;
		FNELicense** lastSlot=(FNELicense**)((byte*)self+4);
		FNELicense** endSlot=(FNELicense**)((byte*)self+8);
		if (*firstSlot!=null) {
			DestroyLicenses(*firstSlot,*lastSlot,(std.LicenseAllocator*)self);
			uint num=(uint)(((byte*)*endSlot-(byte*)*firstSlot)/88);
			DeallocateLicenses((void*)*firstSlot,num*88u);
		}
		*firstSlot=_Newvec;
		*lastSlot=(FNELicense*)((byte*)_Newvec+(int)_Newsize*88);
		*endSlot=(FNELicense*)((byte*)_Newvec+(int)_Newcapacity*88);
	}

	internal unsafe static FNELicense* UninitializedCopyLicenses(std.LicenseVector* self,FNELicense* _First,FNELicense* _Last,FNELicense* _Dest) {
		return CopyConstructLicenses(_First,_Last,_Dest,(std.LicenseAllocator*)self);
	}

	internal unsafe static void UninitializedCopyLicensesNoResult(std.LicenseVector* self,FNELicense* _First,FNELicense* _Last,FNELicense* _Dest,std.ei tag) {
		CopyConstructLicenses(_First,_Last,_Dest,(std.LicenseAllocator*)self);
	}

	internal unsafe static uint LicenseCapacity(std.LicenseVector* self) {
		return (uint)((*(int*)((byte*)self+8)-*(int*)self)/88);
	}

	internal unsafe static uint MaxLicenseCount(std.LicenseAllocator* allocator) {
		return 48806446u;
	}

	internal unsafe static void DestroyLicensePointerRange(FNELicense** _First,FNELicense** _Last) {
	}

	internal unsafe static void AssignLicenses(std.LicenseVector* self,FNELicense* _First,FNELicense* _Last,std.forward_iterator_tag tag) {
		uint num=(uint)(((byte*)_Last-(byte*)_First)/88);
		FNELicense** firstSlot=(FNELicense**)self;
		FNELicense** lastSlot=(FNELicense**)((byte*)self+4);
		FNELicense** endSlot=(FNELicense**)((byte*)self+8);
		uint num2=(uint)((*(int*)lastSlot-*(int*)firstSlot)/88);
		if (num>num2) {
			uint num3=(uint)((*(int*)endSlot-*(int*)firstSlot)/88);
			if (num>num3) {
				ClearAndReserveLicenses(self,num);
				num2=0u;
			}
			FNELicense* mid=(FNELicense*)((byte*)_First+(int)(num2*88u));
			FNELicense* dest=*firstSlot;
			FNELicense* src=_First;
			while(src!=mid) {
				AssignLicense(dest,src);
				dest=(FNELicense*)((byte*)dest+88);
				src=(FNELicense*)((byte*)src+88);
			}
			*lastSlot=CopyConstructLicenseRange(mid,_Last,*lastSlot,(std.LicenseAllocator*)self);
		} else {
			FNELicense* newLast=(FNELicense*)((byte*)*firstSlot+(int)(num*88u));
			FNELicense* dest=*firstSlot;
			FNELicense* src=_First;
			while(src!=_Last) {
				AssignLicense(dest,src);
				dest=(FNELicense*)((byte*)dest+88);
				src=(FNELicense*)((byte*)src+88);
			}
			DestroyLicenses(newLast,*lastSlot,(std.LicenseAllocator*)self);
			*lastSlot=newLast;
		}
	}

	internal unsafe static int LicenseDistance(FNELicense* _First,FNELicense* _Last) {
		return (int)(((byte*)_Last-(byte*)_First)/88);
	}

	internal unsafe static FNELicense* AdvanceLicense(FNELicense* _First,int _Off) {
		return (FNELicense*)((byte*)_First+_Off*88);
	}

	internal unsafe static FNELicense* CopyLicenses(FNELicense* _First,FNELicense* _Last,FNELicense* _Dest) {
		while(_First!=_Last) {
			AssignLicense(_Dest,_First);
			_Dest=(FNELicense*)((byte*)_Dest+88);
			_First=(FNELicense*)((byte*)_First+88);
		}
		return _Dest;
	}

	internal unsafe static void BackoutEmplaceLicense(std.UninitializedLicenseBackout* self,FNELicense* _Val) {
		FNELicense* last=*(FNELicense**)((byte*)self+4);
		ConstructLicenseValue(last,_Val);
		*(int*)((byte*)self+4)=*(int*)((byte*)self+4)+88;
	}

	internal unsafe static void AdvanceLicensePointer(FNELicense** _Where,int _Off) {
		*_Where=(FNELicense*)((byte*)*_Where+_Off*88);
	}

	internal unsafe static FNELicense* LicenseAddress(FNELicense* _Arg) {
		return _Arg;
	}

	internal unsafe static void ConstructLicenseValueAt(std.LicenseAllocator* allocator,FNELicense* _Ptr,FNELicense* _Val) {
		ConstructLicenseValue(_Ptr,_Val);
	}

	internal unsafe static void* @new(uint size,void* _Where,i.__clr_placement_new_t tag) {
		return _Where;
	}

	internal unsafe static void SelectMBrowserEntry(ProgInfo* self) {
		ProgInfo.ValidProductAndLevel* cPtr=*(ProgInfo.ValidProductAndLevel**)self;
		ProgInfo.ValidProductAndLevel* cPtrEnd=*(ProgInfo.ValidProductAndLevel**)((byte*)self+4);
		while(cPtr!=cPtrEnd) {
			if (*(LevCode*)((byte*)cPtr+4)==LevCode.Mbrowser) {
				*(ProdCode*)((byte*)self+12)=*(ProdCode*)cPtr;
				*(LevCode*)((byte*)self+16)=*(LevCode*)((byte*)cPtr+4);
				break;
			}
			cPtr=(ProgInfo.ValidProductAndLevel*)((byte*)cPtr+8);
		}
	}

	internal unsafe static int ProgInfoOfficeVersion(ProgInfo* self) {
		return *(int*)((byte*)self+28);
	}

	internal unsafe static void SetActivationRegEntryValid(ActivationRegEntry* self,bool hadExpiredLicense,bool isTrial,long tb) {
		*(sbyte*)((byte*)self+144)=1;
		*(bool*)((byte*)self+146)=hadExpiredLicense;
		*(bool*)((byte*)self+145)=isTrial;
		*(long*)((byte*)self+152)=tb;
	}

	internal static bool IS_MBROWSER_SIGN_ON() {
		return mBrowserSignOn;
	}

	internal unsafe static void ActCodeEncrypt(byte* @in,byte* @out,int numBytes) {
		for (int num=0;num<numBytes;num++) {
			*(sbyte*)(@out+num)=unchecked((sbyte)255);
			for (int num2=0;num2<numBytes;num2++) {
				if (num!=num2) {
					*(sbyte*)(@out+num)=(sbyte)(*(byte*)(@out+num) ^ *(byte*)(@in+num2));
				}
			}
		}
	}

	internal unsafe static int GetTimebombStatusFromActCode(std.NarrowString* actcode) {
		int result;
		long timebombFromActCode=GetTimebombFromActCode(actcode);
		result=GetTimebombStatus(timebombFromActCode);
		return result;
	}

	internal static void BAResetCache() {
		cacheIsSet=false;
	}

	internal static bool BAIsCacheSet() {
		return cacheIsSet;
	}

	internal unsafe static bool BACheckProdsAgainstCache(ProgInfo* whatToActivate,bool overrideToUseLegacy) {
		if (!cacheIsSet || (mBrowserSignOn && overrideToUseLegacy)) {
			return false;
		}
		int result;
		OfficeVer ver=(OfficeVer)(*(int*)((byte*)whatToActivate+20));
		LevCode lev=(LevCode)(*(int*)((byte*)whatToActivate+16));
		ProdCode prod=(ProdCode)(*(int*)((byte*)whatToActivate+12));
		if (cachedOfficeVer==ver && cachedLev==lev && cachedProd==prod) {
			result=1;
		} else {
			result=0;
		}
		return result != 0;
	}

	internal unsafe static int GetLaunchCountValue(ProgInfo* pi) {
		Microsoft.Win32.RegistryKey registryKey=null;
		object obj=null;
		int result;
		int officeVersion=*(int*)((byte*)pi+28);
		OfficeVer versions=(OfficeVer)(*(int*)((byte*)pi+20));
		LevCode levels=(LevCode)(*(int*)((byte*)pi+16));
		ProdCode prods=(ProdCode)(*(int*)((byte*)pi+12));
		string keyString=CreateSecurityKeyString(prods, levels, versions, officeVersion);
		registryKey=null;
		obj=null;
		if (GetWriteableRegistryBranch()==Microsoft.Win32.Registry.CurrentUser) {
			registryKey=OpenSubkeyReadonly("HKCU\\" + keyString);
			if (registryKey!=null) {
				obj=registryKey.GetValue("Launch Count");
				if (obj==null) {
					registryKey.Close();
					registryKey=null;
				}
			}
		}
		if (registryKey==null) {
			registryKey=OpenSubkeyReadonly(keyString);
			if (registryKey==null) {
				result=-1;
				return result;
			}
			obj=registryKey.GetValue("Launch Count");
			if (obj==null) {
				registryKey.Close();
				result=-1;
				return result;
			}
		}
		long num=System.Convert.ToInt64(obj);
		registryKey.Close();
		result=DecryptLaunchCount(num, pi);
		return result;
	}

	internal unsafe static bool operator_not_equal_to(std.SkuListConstIterator* self,std.SkuListConstIterator* _Right) {
		return !(*(int*)self==*(int*)_Right);
	}

	internal unsafe static SKU_FNELicense* SkuIteratorValue(std.SkuListConstIterator* self) {
		return *(SKU_FNELicense**)self;
	}

	internal unsafe static std.SkuListIterator* GetSkuListEnd(std.SkuList* self,std.SkuListIterator* _Tmp) {
		*(SKU_FNELicense**)_Tmp=*(SKU_FNELicense**)((byte*)self+4);
		return _Tmp;
	}

	internal unsafe static std.SkuListIterator* GetSkuListBegin(std.SkuList* self,std.SkuListIterator* _Tmp) {
		*(SKU_FNELicense**)_Tmp=*(SKU_FNELicense**)self;
		return _Tmp;
	}

	internal unsafe static void PushBackSku(std.SkuList* self,SKU_FNELicense* _Val) {
		SKU_FNELicense** lastSlot=(SKU_FNELicense**)((byte*)self+4);
		if (*lastSlot!=*(SKU_FNELicense**)((byte*)self+8)) {
			EmplaceBackSkuUnchecked(self,_Val);
		} else {
			EmplaceSkuReallocate(self,*lastSlot,_Val);
		}
	}

	internal unsafe static void EmplaceBackSku(std.SkuList* self,SKU_FNELicense* _Val) {
		SKU_FNELicense** lastSlot=(SKU_FNELicense**)((byte*)self+4);
		if (*lastSlot!=*(SKU_FNELicense**)((byte*)self+8)) {
			EmplaceBackSkuUnchecked(self,_Val);
		} else {
			EmplaceSkuReallocate(self,*lastSlot,_Val);
		}
	}

	internal unsafe static void TidySkuList(std.SkuList* self) {
		TidySkus(self);
	}

	internal unsafe static std.SkuList* InitSkuList(std.SkuList* self) {
		*(int*)self=0;
		*(int*)((byte*)self+4)=0;
		*(int*)((byte*)self+8)=0;
		return self;
	}

	internal unsafe static uint StringFind(std.NarrowString* self,std.NarrowString* _Right,uint _Off) {
		sbyte* rightData=(sbyte*)_Right;
		if (16u<=*(uint*)((byte*)_Right+20)) {
			rightData=*(sbyte**)_Right;
		}
		sbyte* thisData=(sbyte*)self;
		if (16u<=*(uint*)((byte*)self+20)) {
			thisData=*(sbyte**)self;
		}
		return FindInString(thisData,*(uint*)((byte*)self+16),_Off,rightData,*(uint*)((byte*)_Right+16));
	}

	internal unsafe static std.SkuListIterator* InitSkuIterator(std.SkuListIterator* self,SKU_FNELicense* _Left,std._Container_base0* container) {
		*(SKU_FNELicense**)self=_Left;
		return self;
	}

	internal unsafe static void DeleteSkuHolder(std.SkuHolder* self) {
		if (*(void**)self!=null) {
			DeletePointer(*(void**)self);
		}
	}

	internal unsafe static bool isEqual_SKU(std.SkuListConstIterator* self,std.SkuListConstIterator* b) {
		return *(int*)self==*(int*)b;
	}
}
