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

	internal unsafe static bool is_not_equal_to(FNELicense* this_,FNELicense* rhs) {
		return !AreLicensesEqual(this_,rhs);
	}

	internal unsafe static void SetExpDate(FNELicense* this_,bool* exp) {
		*((byte*)this_+48)=*(byte*)exp;
	}

	internal unsafe static bool IsCustomSKUorInternational(FNEActivation* this_) {
		return *((byte*)this_+4)!=0;
	}

	internal unsafe static cs.CriticalSection* InitCriticalSection(cs.CriticalSection* _This) {
		InitializeCriticalSectionAndSpinCount((_RTL_CRITICAL_SECTION*)_This,4000u);
		return _This;
	}

	internal unsafe static void DestroyCriticalSection(cs.CriticalSection* this_) {
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)this_);
	}

	internal unsafe static void Enter(cs.CriticalSection* this_) {
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)this_);
	}

	internal unsafe static void Leave(cs.CriticalSection* this_) {
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)this_);
	}

	internal unsafe static cs.CriticalSectionLocker* InitCriticalSectionLocker(cs.CriticalSectionLocker* this_,cs.CriticalSection* cs) {
		*(void**)this_=cs;
		EnterCriticalSection(*(_RTL_CRITICAL_SECTION**)this_);
		return this_;
	}

	internal unsafe static void ReleaseCriticalSectionLocker(cs.CriticalSectionLocker* this_) {
		if (*(void**)this_!=null) {
			LeaveCriticalSection(*(_RTL_CRITICAL_SECTION**)this_);
		}
	}

	internal unsafe static void PushBackLicense(std.LicenseVector* dis,FNELicense* _Val) {
		EmplaceBackLicense(dis,_Val);
	}

	internal unsafe static void EmplaceBackLicense(std.LicenseVector* dis,FNELicense* V) {
		FNELicense** lastSlot=(FNELicense**)((byte*)dis+4);
		if (*lastSlot!=*(FNELicense**)((byte*)dis+8)) {
			ConstructLicenseCopy(*lastSlot,V);
			*lastSlot=(FNELicense*)((byte*)*lastSlot+88);
		} else {
			EmplaceLicenseReallocate(dis,*lastSlot,V);
		}
	}

	internal unsafe static void EmplaceBackLicenseUnchecked(std.LicenseVector* dis,FNELicense* V) {
		FNELicense** lastSlot=(FNELicense**)((byte*)dis+4);
		ConstructLicenseCopy(*lastSlot,V);
		*lastSlot=(FNELicense*)((byte*)*lastSlot+88);
	}

	internal unsafe static sbyte* StringEnd(std.NarrowString* this_) {
		sbyte* adr=(sbyte*)this_;
		if (16u<=*(uint*)((byte*)this_+20)) {
			adr=*(sbyte**)this_;
		}
		return adr+*(int*)((byte*)this_+16);
	}

	internal unsafe static sbyte* StringData(std.NarrowString* this_) {
		sbyte* adr=(sbyte*)this_;
		if (16u<=*(uint*)((byte*)this_+20)) {
			adr=*(sbyte**)this_;
		}
		return adr;
	}

	internal unsafe static std.NarrowString* StringAppendChar(std.NarrowString* this_,sbyte _Ch) {
		StringPushBack(this_,_Ch);
		return this_;
	}

	internal unsafe static void DestroyLicenseRange(std.LicenseVector* this_,FNELicense* _First,FNELicense* _Last) {
	}

	internal unsafe static void CopyConstructLicenseVector(std.LicenseVector* this_,std.LicenseVector* _Right,std.ej tag) {
		CopyAllocator((std.LicenseAllocator*)this_,(std.LicenseAllocator*)_Right);
		InitSkuList((std.SkuList*)this_);
		FNELicense* last=*(FNELicense**)((byte*)_Right+4);
		FNELicense* first=*(FNELicense**)_Right;
		AssignLicenses(this_,first,last,default(std.forward_iterator_tag));
	}

	internal unsafe static void MoveConstructLicenseVector(std.LicenseVector* this_,std.LicenseVector* _Right,std.ei tag) {
		*(int*)this_=*(int*)_Right;
		*(int*)((byte*)this_+4)=*(int*)((byte*)_Right+4);
		*(int*)((byte*)this_+8)=*(int*)((byte*)_Right+8);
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

	internal unsafe static void AssignLicenseRange(std.LicenseVector* dis,FNELicense* _First,FNELicense* _Last) {
		AssignLicenses(dis,_First,_Last,default(std.forward_iterator_tag));
	}

	internal unsafe static FNELicense* DereferenceLicenseIterator(FNELicense** _It) {
		return *_It;
	}

	internal unsafe static void ChangeLicenseArray(std.LicenseVector* dis,FNELicense* _Newvec,uint _Newsize,uint _Newcapacity) {
		FNELicense** firstSlot=(FNELicense**)dis;
		FNELicense** lastSlot=(FNELicense**)((byte*)dis+4);
		FNELicense** endSlot=(FNELicense**)((byte*)dis+8);
		if (*firstSlot!=null) {
			DestroyLicenses(*firstSlot,*lastSlot,(std.LicenseAllocator*)dis);
			uint num=(uint)(((byte*)*endSlot-(byte*)*firstSlot)/88);
			DeallocateLicenses((void*)*firstSlot,num*88u);
		}
		*firstSlot=_Newvec;
		*lastSlot=(FNELicense*)((byte*)_Newvec+(int)_Newsize*88);
		*endSlot=(FNELicense*)((byte*)_Newvec+(int)_Newcapacity*88);
	}

	internal unsafe static FNELicense* UninitializedCopyLicenses(std.LicenseVector* dis,FNELicense* _First,FNELicense* _Last,FNELicense* _Dest) {
		return CopyConstructLicenses(_First,_Last,_Dest,(std.LicenseAllocator*)dis);
	}

	internal unsafe static void UninitializedCopyLicensesNoResult(std.LicenseVector* dis,FNELicense* _First,FNELicense* _Last,FNELicense* _Dest,std.ei tag) {
		CopyConstructLicenses(_First,_Last,_Dest,(std.LicenseAllocator*)dis);
	}

	internal unsafe static uint LicenseCapacity(std.LicenseVector* dis) {
		return (uint)((*(int*)((byte*)dis+8)-*(int*)dis)/88);
	}

	internal unsafe static uint MaxLicenseCount(std.LicenseAllocator* allocator) {
		return 48806446u;
	}

	internal unsafe static void DestroyLicensePointerRange(FNELicense** _First,FNELicense** _Last) {
	}

	internal unsafe static void AssignLicenses(std.LicenseVector* dis,FNELicense* _First,FNELicense* _Last,std.forward_iterator_tag tag) {
		uint num=(uint)(int)(((byte*)_Last-(byte*)_First)/88);
		FNELicense** firstSlot=(FNELicense**)dis;
		FNELicense** lastSlot=(FNELicense**)((byte*)dis+4);
		FNELicense** endSlot=(FNELicense**)((byte*)dis+8);
		uint num2=(uint)((*(int*)lastSlot-*(int*)firstSlot)/88);
		if (num>num2) {
			uint num3=(uint)((*(int*)endSlot-*(int*)firstSlot)/88);
			if (num>num3) {
				ClearAndReserveLicenses(dis,num);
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
			*lastSlot=CopyConstructLicenseRange(mid,_Last,*lastSlot,(std.LicenseAllocator*)dis);
		} else {
			FNELicense* newLast=(FNELicense*)((byte*)*firstSlot+(int)(num*88u));
			FNELicense* dest=*firstSlot;
			FNELicense* src=_First;
			while(src!=_Last) {
				AssignLicense(dest,src);
				dest=(FNELicense*)((byte*)dest+88);
				src=(FNELicense*)((byte*)src+88);
			}
			DestroyLicenses(newLast,*lastSlot,(std.LicenseAllocator*)dis);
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

	internal unsafe static void BackoutEmplaceLicense(std.UninitializedLicenseBackout* this_,FNELicense* _Val) {
		FNELicense* last=*(FNELicense**)((byte*)this_+4);
		ConstructLicenseValue(last,_Val);
		*(int*)((byte*)this_+4)=*(int*)((byte*)this_+4)+88;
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

	internal unsafe static void SelectMBrowserEntry(ProgInfo* this_) {
		ProgInfo.ValidProductAndLevel* cPtr=*(ProgInfo.ValidProductAndLevel**)this_;
		ProgInfo.ValidProductAndLevel* cPtrEnd=*(ProgInfo.ValidProductAndLevel**)((byte*)this_+4);
		while(cPtr!=cPtrEnd) {
			if (*(LevCode*)((byte*)cPtr+4)==LevCode.Mbrowser) {
				*(ProdCode*)((byte*)this_+12)=*(ProdCode*)cPtr;
				*(LevCode*)((byte*)this_+16)=*(LevCode*)((byte*)cPtr+4);
				break;
			}
			cPtr=(ProgInfo.ValidProductAndLevel*)((byte*)cPtr+8);
		}
	}

	internal unsafe static int ProgInfoOfficeVersion(ProgInfo* this_) {
		return *(int*)((byte*)this_+28);
	}

	internal unsafe static void SetActivationRegEntryValid(ActivationRegEntry* this_,bool hadExpiredLicense,bool isTrial,long tb) {
		*(sbyte*)((byte*)this_+144)=1;
		*(bool*)((byte*)this_+146)=hadExpiredLicense;
		*(bool*)((byte*)this_+145)=isTrial;
		*(long*)((byte*)this_+152)=tb;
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

	internal unsafe static bool operator_not_equal_to(std.SkuListConstIterator* this_,std.SkuListConstIterator* _Right) {
		return !(*(int*)this_==*(int*)_Right);
	}

	internal unsafe static SKU_FNELicense* SkuIteratorValue(std.SkuListConstIterator* this_) {
		return *(SKU_FNELicense**)this_;
	}

	internal unsafe static std.SkuListIterator* GetSkuListEnd(std.SkuList* this_,std.SkuListIterator* _Tmp) {
		*(SKU_FNELicense**)_Tmp=*(SKU_FNELicense**)((byte*)this_+4);
		return _Tmp;
	}

	internal unsafe static std.SkuListIterator* GetSkuListBegin(std.SkuList* this_,std.SkuListIterator* _Tmp) {
		*(SKU_FNELicense**)_Tmp=*(SKU_FNELicense**)this_;
		return _Tmp;
	}

	internal unsafe static void PushBackSku(std.SkuList* this_,SKU_FNELicense* _Val) {
		SKU_FNELicense** lastSlot=(SKU_FNELicense**)((byte*)this_+4);
		if (*lastSlot!=*(SKU_FNELicense**)((byte*)this_+8)) {
			EmplaceBackSkuUnchecked(this_,_Val);
		} else {
			EmplaceSkuReallocate(this_,*lastSlot,_Val);
		}
	}

	internal unsafe static void EmplaceBackSku(std.SkuList* this_,SKU_FNELicense* _Val) {
		SKU_FNELicense** lastSlot=(SKU_FNELicense**)((byte*)this_+4);
		if (*lastSlot!=*(SKU_FNELicense**)((byte*)this_+8)) {
			EmplaceBackSkuUnchecked(this_,_Val);
		} else {
			EmplaceSkuReallocate(this_,*lastSlot,_Val);
		}
	}

	internal unsafe static void TidySkuList(std.SkuList* this_) {
		TidySkus(this_);
	}

	internal unsafe static std.SkuList* InitSkuList(std.SkuList* this_) {
		*(int*)this_=0;
		*(int*)((byte*)this_+4)=0;
		*(int*)((byte*)this_+8)=0;
		return this_;
	}

	internal unsafe static uint StringFind(std.NarrowString* this_,std.NarrowString* _Right,uint _Off) {
		sbyte* rightData=(sbyte*)_Right;
		if (16u<=*(uint*)((byte*)_Right+20)) {
			rightData=*(sbyte**)_Right;
		}
		sbyte* thisData=(sbyte*)this_;
		if (16u<=*(uint*)((byte*)this_+20)) {
			thisData=*(sbyte**)this_;
		}
		return FindInString(thisData,*(uint*)((byte*)this_+16),_Off,rightData,*(uint*)((byte*)_Right+16));
	}

	internal unsafe static std.SkuListIterator* InitSkuIterator(std.SkuListIterator* this_,SKU_FNELicense* _Left,std._Container_base0* container) {
		*(SKU_FNELicense**)this_=_Left;
		return this_;
	}

	internal unsafe static void DeleteSkuHolder(std.SkuHolder* dis) {
		if (*(void**)dis!=null) {
			DeletePointer(*(void**)dis);
		}
	}

	internal unsafe static bool isEqual_SKU(std.SkuListConstIterator* a,std.SkuListConstIterator* b) {
		return *(int*)a==*(int*)b;
	}
}
