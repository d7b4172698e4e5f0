using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

internal partial class Module1
{
	// The C++/CLI start-up state: no DllMain call is in progress; the default domain's per-process
	// and native start; the count of domains that use the module and its exit flags; the lock of
	// the exit lists; the process exit list (__onexitbegin_m, __onexitend_m, __exit_list_size) and
	// the facets to release (_Fac_head).
	internal static uint __scrt_native_dllmain_reason = uint.MaxValue;
	internal static __scrt_native_startup_state __scrt_current_native_startup_state;
	internal static bool moduleInitialized;
	internal static bool initializedPerProcess;
	internal static bool nativeExitPending;
	internal static bool initializedNative;
	internal static int exitGuard;
	internal static int domainCount;
	internal static int exitCallbackEnabled;
	internal static unsafe void* managedHandle;
	internal static int initLockCount;
	internal static unsafe void* __onexitbegin_m;
	internal static unsafe void* __onexitend_m;
	internal static uint __exit_list_size;
	internal static unsafe std._Fac_node* _Fac_head;

	// The writeable registry branch, the legacy (non-FNE) activation flag and the activation cache.
	internal static int writeableBranch;
	internal static bool useLegacyActivation;
	internal static bool cacheIsSet;
	internal static OfficeVer cachedOfficeVer;
	internal static LevCode cachedLev;
	internal static ProdCode cachedProd;

	internal static unsafe sbyte* FNE_Feature_co_profe = (sbyte*)Marshal.StringToHGlobalAnsi("co_professional");
	internal static unsafe sbyte* FNE_Feature_cd_profe = (sbyte*)Marshal.StringToHGlobalAnsi("cd_professional");
	internal static unsafe sbyte* FNE_Feature_cd_prime = (sbyte*)Marshal.StringToHGlobalAnsi("cd_prime");

	// The module's start, as a C++/CLI module initializer runs it when the library loads.
	[ModuleInitializer]
	internal static unsafe void ModuleStart()
	{
		void* languageSupport = null;
		LanguageSupportConstruct((b.LanguageSupport*)&languageSupport);
		Initialize((b.LanguageSupport*)&languageSupport);
		LanguageSupportDestroy((b.LanguageSupport*)&languageSupport);
	}

	// The module has per-process initializers (its process exit list) and native ones (the C runtime's).
	internal static bool HasPerProcess()
	{
		return true;
	}

	internal static bool HasNative()
	{
		return true;
	}

	internal static unsafe void InitializeCurrentDomain(b.LanguageSupport* self)
	{
		_initatexit_app_domain();
		if (IsNativeInitializationPending())
		{
			InitializeDefaultAppDomain(self);
		}
		InitializeUninitializer(self);
		exitCallbackEnabled = 1;
		moduleInitialized = true;
	}

	// The start of the module in the default domain: its process exit list, which releases the facets.
	internal static void InitializeDefaultDomain()
	{
		if (HasPerProcess() && !initializedPerProcess)
		{
			_initatexit_m();
			RegisterAtExit();
			initializedPerProcess = true;
		}
		if (HasNative() && !initializedNative && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized)
		{
			__scrt_current_native_startup_state = __scrt_native_startup_state.initialized;
			initializedNative = true;
			nativeExitPending = true;
		}
	}

	internal static unsafe void UninitializeDefaultDomain()
	{
		NativeExitCallback(null);
	}

	internal static unsafe void AllocLockHandle(object value)
	{
		managedHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
	}

	internal static unsafe object GetLockObject()
	{
		return managedHandle == null ? null : GCHandle.FromIntPtr(new IntPtr(managedHandle)).Target;
	}

	internal static unsafe void FreeLockHandle()
	{
		GCHandle.FromIntPtr(new IntPtr(managedHandle)).Free();
		managedHandle = null;
	}

	internal static unsafe int _atexit_m(delegate*<void> func)
	{
		fixed (uint* size = &__exit_list_size)
		fixed (void** end = &__onexitend_m)
		fixed (void** begin = &__onexitbegin_m)
		{
			return _atexit_helper((delegate*<void>)EncodePointer(func), size, end, begin);
		}
	}

	// Runs an exit list from its end to its start, each function once, then lets it go.
	internal static unsafe void RunExitList(void** begin, void** end, uint* size)
	{
		void** first = (void**)DecodePointer(*begin);
		void** last = (void**)DecodePointer(*end);
		if (*size == 0u || first == null)
		{
			return;
		}
		while (--last >= first)
		{
			if (*last != null && *last != EncodePointer(null))
			{
				void* function = DecodePointer(*last);
				*last = EncodePointer(null);
				((delegate*<void>)function)();
			}
		}
		Marshal.FreeHGlobal((IntPtr)first);
		*begin = *end = EncodePointer(null);
		*size = 0u;
	}

	internal static unsafe void _exit_callback()
	{
		fixed (void** begin = &__onexitbegin_m)
		fixed (void** end = &__onexitend_m)
		fixed (uint* size = &__exit_list_size)
		{
			RunExitList(begin, end, size);
		}
	}

	internal static unsafe void _app_exit_callback()
	{
		fixed (void** begin = &__onexitbegin_app_domain)
		fixed (void** end = &__onexitend_app_domain)
		fixed (uint* size = &__exit_list_size_app_domain)
		{
			RunExitList(begin, end, size);
		}
	}

	// Releases the registered facets: a facet goes once its reference count drops to zero.
	internal static unsafe void _Fac_tidy_m()
	{
		while (_Fac_head != null)
		{
			std._Fac_node* node = _Fac_head;
			_Fac_head = *(std._Fac_node**)node;
			uint* refs = (uint*)(*(byte**)((byte*)node + 4) + 4);
			if (0u < *refs && *refs < uint.MaxValue)
			{
				*refs = *refs - 1u;
			}
			if (*refs == 0u)
			{
				delete(*(void**)((byte*)node + 4));
			}
			delete(node);
		}
	}

	// std::string (24 bytes: characters or their pointer at 0, size 16, capacity 20) and std::wstring.
	internal static unsafe void DeallocateBytes(void* ptr, uint count, uint size)
	{
		if (4096u <= count * size)
		{
			ptr = *(void**)((byte*)ptr - 4);
		}
		delete(ptr);
	}

	internal static unsafe uint StringMaxSize(std.NarrowString* self)
	{
		return 0x7FFFFFFFu;
	}

	internal static unsafe uint WideStringMaxSize(std.WideString* self)
	{
		return 0x7FFFFFFEu;
	}

	internal static void ThrowStringTooLong()
	{
		throw new InvalidOperationException("string too long");
	}

	internal static void ThrowWideStringTooLong()
	{
		throw new InvalidOperationException("string too long");
	}

	// The capacity for newSize characters: the room in place rounded up, and half again as much as before at least.
	internal static uint StringGrowth(uint newSize, uint oldCapacity, uint max, uint roomMask)
	{
		uint masked = newSize | roomMask;
		if (max < masked || max - oldCapacity / 2u < oldCapacity)
		{
			return max;
		}
		return Math.Max(masked, oldCapacity + oldCapacity / 2u);
	}

	internal static unsafe uint StringCalculateGrowth(std.NarrowString* self, uint newSize)
	{
		return StringGrowth(newSize, *(uint*)((byte*)self + 20), StringMaxSize(self), 15u);
	}

	internal static unsafe uint WideStringCalculateGrowth(std.WideString* self, uint newSize)
	{
		return StringGrowth(newSize, *(uint*)((byte*)self + 20), WideStringMaxSize(self), 7u);
	}

	internal static unsafe std.NarrowString* StringAppend(std.NarrowString* self, sbyte* data, uint count)
	{
		uint size = *(uint*)((byte*)self + 16);
		if (count <= *(uint*)((byte*)self + 20) - size)
		{
			NativeStringReplace(self, size, 0u, data, count, 1);
			return self;
		}
		return StringReallocAppend(self, count, default, data, count);
	}

	internal static unsafe std.NarrowString* StringAssign(std.NarrowString* self, sbyte* data, uint count)
	{
		if (count <= *(uint*)((byte*)self + 20))
		{
			NativeStringAssign(self, data, count, 1);
			return self;
		}
		return StringReallocAssign(self, count, default, data);
	}

	internal static unsafe std.WideString* WideStringAssign(std.WideString* self, char* data, uint count)
	{
		if (count <= *(uint*)((byte*)self + 20))
		{
			NativeStringAssign(self, data, count, 2);
			return self;
		}
		return WStringReallocAssign(self, count, default, data);
	}

	// Writes the characters to the stream's buffer; its basic_ios is the virtual base that the vbtable names.
	internal static unsafe std.OStream* OStreamWrite(std.OStream* ostr, sbyte* data, uint size)
	{
		std.BasicIos* ios = (std.BasicIos*)((byte*)ostr + *(int*)(*(byte**)ostr + 4));
		if (StreamBufSputn(BasicIosRdbuf(ios), data, size) != size)
		{
			BasicIosSetstate(ios, 4, false);
		}
		return ostr;
	}

	// The destructors of the string and file streams, reached through their virtual base.
	internal static unsafe void StringStreamDestroy(std.StringStream* self)
	{
		IOStreamDestroy((std.IOStream*)((byte*)self - 80));
	}

	internal static unsafe void IStringStreamDestroy(std.IStringStream* self)
	{
		IStreamDestroy((std.IStream*)((byte*)self - 112));
	}

	internal static unsafe void OFStreamDestroy(std.OFStream* self)
	{
		OStreamDestroy((std.OStream*)((byte*)self - 104));
	}

	internal static unsafe void IFStreamDestroy(std.IFStream* self)
	{
		IStreamDestroy((std.IStream*)((byte*)self - 104));
	}

	// A filebuf: what it wrote is out once its buffer is flushed; its file at 76.
	internal static unsafe bool FileBufEndWrite(std.FileBuf* self)
	{
		return *(int*)((byte*)self + 76) == 0 || StreamBufPptr((std.StreamBuf*)self) == StreamBufPbase((std.StreamBuf*)self);
	}

	internal static unsafe void FileBufInit(std.FileBuf* self, _iobuf* file, std.FileBuf._Initfl which)
	{
		*(_iobuf**)((byte*)self + 76) = file;
		StreamBufSetg((std.StreamBuf*)self, null, null, null);
		StreamBufSetp((std.StreamBuf*)self, null, null);
	}

	// Vectors of FNELicense (88 bytes; their blocks from the shared record helpers), SKU_FNELicense
	// (104) and std::wstring (24).
	internal static unsafe void TidyLicenseVector(std.LicenseVector* self)
	{
		byte** vector = (byte**)self;
		if (vector[0] != null)
		{
			NativeRecordsDestroy(vector[0], vector[1], 88, 88, 24);
			FreeNative(vector[0]);
		}
		vector[0] = vector[1] = vector[2] = null;
	}

	internal static unsafe void AssignLicenses(std.LicenseVector* self, FNELicense* first, FNELicense* last, std.forward_iterator_tag category)
	{
		byte** vector = (byte**)self;
		NativeRecordsDestroy(vector[0], vector[1], 88, 88, 24);
		vector[1] = vector[0];
		uint count = (uint)(((byte*)last - (byte*)first) / 88);
		if ((uint)((vector[2] - vector[0]) / 88) < count)
		{
			NativeRecordsReallocate(vector, count, 88, 88, 24);
		}
		for (; first != last; first = (FNELicense*)((byte*)first + 88))
		{
			NativeRecordCopy(vector[1], (byte*)first, 88, 88, 24);
			vector[1] += 88;
		}
	}

	internal static unsafe void LicenseVectorPushBack(std.LicenseVector* self, FNELicense* license)
	{
		byte** vector = (byte**)self;
		if (vector[1] == vector[2])
		{
			uint capacity = (uint)((vector[2] - vector[0]) / 88);
			NativeRecordsReallocate(vector, capacity + capacity / 2u + 1u, 88, 88, 24);
		}
		NativeRecordCopy(vector[1], (byte*)license, 88, 88, 24);
		vector[1] += 88;
	}

	internal static unsafe void* DeleteSku(SKU_FNELicense* self, uint flags)
	{
		NativeLicenseDestroy((byte*)self + 16, 24);
		if ((flags & 1u) != 0u)
		{
			delete(self);
		}
		return self;
	}

	internal static unsafe void WStringVectorTidy(std.WideStringVector* self)
	{
		byte** vector = (byte**)self;
		if (vector[0] != null)
		{
			for (byte* current = vector[0]; current != vector[1]; current += 24)
			{
				NativeStringDestroy(current, 2);
			}
			DeallocateBytes(vector[0], (uint)((vector[2] - vector[0]) / 24), 24u);
		}
		vector[0] = vector[1] = vector[2] = null;
	}

	// A _bstr_t's shared data: the BSTR at 0, its narrow copy at 4, the reference count at 8.
	internal static unsafe void BstrDataRelease(_bstr_t.Data_t* self)
	{
		if (Interlocked.Decrement(ref *(int*)((byte*)self + 8)) == 0)
		{
			BstrDataFree(self);
			delete(self);
		}
	}

	// The std::deque<unsigned char> of a BitQueue: proxy 0, map 4, map size 8, offset 12, size 16; blocks of 16.
	internal static unsafe void ThrowDequeTooLong(std.BitDeque* self)
	{
		throw new InvalidOperationException("deque<T> too long");
	}

	internal static unsafe void DequePushBack(BitQueue* queue, byte val)
	{
		std.BitDeque* self = (std.BitDeque*)queue;
		uint offset = *(uint*)((byte*)self + 12);
		uint size = *(uint*)((byte*)self + 16);
		if ((offset + size) % 16u == 0u && *(uint*)((byte*)self + 8) <= (size + 16u) / 16u)
		{
			DequeGrowMap(self, 1u);
		}
		uint newOffset = (offset + size) & (*(uint*)((byte*)self + 8) * 16u - 1u);
		byte** map = *(byte***)((byte*)self + 4);
		if (map[newOffset / 16u] == null)
		{
			map[newOffset / 16u] = (byte*)AllocateBytes(16u, 1u, true);
		}
		map[newOffset / 16u][newOffset % 16u] = val;
		*(uint*)((byte*)self + 16) = size + 1u;
	}

	internal static unsafe byte* DequeFront(std.BitDeque* self)
	{
		uint offset = *(uint*)((byte*)self + 12) & (*(uint*)((byte*)self + 8) * 16u - 1u);
		return (*(byte***)((byte*)self + 4))[offset / 16u] + offset % 16u;
	}

	internal static unsafe void DequePopFront(std.BitDeque* self)
	{
		uint* offset = (uint*)((byte*)self + 12);
		uint* size = (uint*)((byte*)self + 16);
		*offset = *offset + 1u;
		*size = *size - 1u;
		if (*size == 0u)
		{
			*offset = 0u;
		}
	}

	internal static unsafe void DequeTidy(std.BitDeque* self)
	{
		byte** map = *(byte***)((byte*)self + 4);
		uint mapSize = *(uint*)((byte*)self + 8);
		for (uint block = 0u; block < mapSize; block++)
		{
			if (map[block] != null)
			{
				DeallocateBytes(map[block], 16u, 1u);
			}
		}
		if (map != null)
		{
			DeallocateBytes(map, mapSize, 4u);
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
		*(int*)((byte*)self + 16) = 0;
	}

	// Stored state.
	internal static RegistryKey OpenFNECallHomeSecurityKey(OfficeVer ver)
	{
		return OpenNagSecurityKey(ver);
	}

	internal static unsafe long GetTimebombFromActCode(std.NarrowString* actcode)
	{
		return TimebombFromActCode(GetString(actcode));
	}

	// The FlexNet error as the user sees it.
	internal static unsafe string FNEErrorText(flcError* error)
	{
		return new string(FlcErrorGetMessage(error)) + " (FlexNet error 0x" + FlcErrorGetCode(error).ToString("X8") + ")";
	}

	// The FNE helper: activated licences at 4, available ones at 16, the current licence at 28.
	internal static unsafe FNEActivationHelperWin* FNEActivationHelperWinConstruct(FNEActivationHelperWin* self)
	{
		for (int i = 0; i < 116; i++)
		{
			*((byte*)self + i) = 0;
		}
		NativeStringInit((byte*)self + 28, 1);
		NativeStringInit((byte*)self + 52, 1);
		return self;
	}

	internal static unsafe void DestroyActivationHelper(FNEActivationHelperBase* self)
	{
		TidyLicenseVector((std.LicenseVector*)((byte*)self + 4));
		TidyLicenseVector((std.LicenseVector*)((byte*)self + 16));
		NativeLicenseDestroy((byte*)self + 28, 24);
	}

	// Loads the licences: the features that the licence service holds (trusted storage and what
	// was acquired), and those of them that it grants; the last one granted is the current licence.
	internal static unsafe void ReloadLicenses(FNEActivationHelperBase* self)
	{
		TidyLicenseVector((std.LicenseVector*)((byte*)self + 4));
		TidyLicenseVector((std.LicenseVector*)((byte*)self + 16));
		flcError* error;
		flcLicensing* licensing;
		flcFeatureCollection* features;
		FlcErrorCreate(&error);
		if (FlcLicensingCreate(&licensing, null, 0u, null, null, error) != 0)
		{
			FlcAddTrustedStorageLicenseSource(licensing, error);
			if (FlcGetFeatureCollection(licensing, &features, error) != 0)
			{
				uint count;
				FlcFeatureCollectionSize(features, &count, error);
				byte* license = stackalloc byte[88];
				for (uint i = 0u; i < count; i++)
				{
					flcFeature* feature;
					flcLicense* acquired;
					sbyte* name;
					sbyte* version;
					FlcFeatureCollectionGet(features, &feature, i, error);
					FlcFeatureGetName(feature, &name, error);
					FlcFeatureGetVersion(feature, &version, error);
					NativeStringInit(license, 1);
					NativeStringInit(license + 24, 1);
					NativeStringAssign(license, name, strlen(name), 1);
					NativeStringAssign(license + 24, version, strlen(version), 1);
					LicenseVectorPushBack((std.LicenseVector*)((byte*)self + 16), (FNELicense*)license);
					if (FlcAcquireLicenses(licensing, &acquired, name, version, 1u, error) != 0)
					{
						NativeLicenseCopy((byte*)self + 28, license, 24, 88, false);
						LicenseVectorPushBack((std.LicenseVector*)((byte*)self + 4), (FNELicense*)license);
					}
					NativeLicenseDestroy(license, 24);
				}
				FlcFeatureCollectionDelete(&features, error);
			}
			FlcLicensingDelete(&licensing, error);
		}
		FlcErrorDelete(&error);
	}

	internal static unsafe bool ContainsLicense(std.LicenseVector* licenses, FNELicense* feature)
	{
		for (FNELicense* current = *(FNELicense**)licenses; current != *(FNELicense**)((byte*)licenses + 4); current = (FNELicense*)((byte*)current + 88))
		{
			if (LicenseEquals(current, feature))
			{
				return true;
			}
		}
		return false;
	}

	internal static unsafe bool ContainsFeature(std.LicenseVector* licenses, std.NarrowString* featureName)
	{
		for (FNELicense* current = *(FNELicense**)licenses; current != *(FNELicense**)((byte*)licenses + 4); current = (FNELicense*)((byte*)current + 88))
		{
			if (StringEquals((std.NarrowString*)current, featureName))
			{
				return true;
			}
		}
		return false;
	}

	// Whether a licence that the licence service grants validates one of the program's products;
	// the program's product and level become that one. A fast check takes the cache where it holds.
	internal static unsafe bool IsActivated(ProgInfo* whatToActivate, bool fastFNECheck)
	{
		if (fastFNECheck && IsActivationCached(whatToActivate, false))
		{
			return true;
		}
		FNEActivationHelperWin* helper = FNEActivationHelperWinConstruct((FNEActivationHelperWin*)AllocateNative(116u));
		ReloadLicenses((FNEActivationHelperBase*)helper);
		bool activated = false;
		std.LicenseVector* licenses = (std.LicenseVector*)((byte*)helper + 4);
		for (FNELicense* current = *(FNELicense**)licenses; !activated && current != *(FNELicense**)((byte*)licenses + 4); current = (FNELicense*)((byte*)current + 88))
		{
			ProdCode prod;
			LevCode lev;
			activated = FeatureNameToProductAndLevel((std.NarrowString*)current, &prod, &lev) != 0 && IsValidatedBy(whatToActivate, prod, lev);
		}
		DestroyActivationHelper((FNEActivationHelperBase*)helper);
		FreeNative(helper);
		if (activated)
		{
			(cacheIsSet, cachedOfficeVer, cachedLev, cachedProd) = (true, *(OfficeVer*)((byte*)whatToActivate + 20), *(LevCode*)((byte*)whatToActivate + 16), *(ProdCode*)((byte*)whatToActivate + 12));
		}
		return activated;
	}

	internal static unsafe SKUActivated GetActivatedSKU(ProgInfo* whatToActivate, bool fastFNECheck)
	{
		if (!IsActivated(whatToActivate, fastFNECheck))
		{
			return SKUActivated.SKU_UnknownActivated;
		}
		return ProductAndLevelToSKU(*(ProdCode*)((byte*)whatToActivate + 12), *(LevCode*)((byte*)whatToActivate + 16));
	}

	// -1 where the program needs activation (the user warned if asked), else the activated SKU.
	internal static unsafe int CheckActivation(ActivateCheck* self, bool showWarning)
	{
		ProgInfo* whatToActivate = (ProgInfo*)((byte*)self + 96);
		if (IsActivated(whatToActivate, true))
		{
			return (int)GetActivatedSKU(whatToActivate, true);
		}
		if (showWarning)
		{
			ShowTopMostMessageBox("You must activate this software to continue.", "GalleVan Software Activation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}
		return -1;
	}

	// Tries to activate; whether the program is activated after.
	internal static unsafe bool TryToActivate(ActivateCheck* self)
	{
		RunActivation(self);
		return IsActivated((ProgInfo*)((byte*)self + 96), false);
	}

	// The details stored for the program: under its security key, the user's and the activation code.
	internal static unsafe void LoadActivationRegEntry(ActivateCheck* self, ActivationRegEntry* entry)
	{
		for (int offset = 0; offset < 144; offset += 24)
		{
			NativeStringInit((byte*)entry + offset, 1);
		}
		RegistryKey key = OpenSubkeyIfDataExists(CreateSecurityKeyString(GetProductCode(self), GetVersionCode(self), GetLevelCode(self)), GetWriteableRegistryBranch() == Registry.CurrentUser);
		if (key == null)
		{
			return;
		}
		string[] names = { null, "Activation Code", "Organization", "User Name", "Serial Number", "Email" };
		for (int n = 1; n < names.Length; n++)
		{
			byte[] text = Encoding.Default.GetBytes((string)key.GetValue(names[n], ""));
			fixed (byte* chars = text)
			{
				NativeStringAssign((byte*)entry + 24 * n, chars, (uint)text.Length, 1);
			}
		}
		key.Close();
	}

	// Activates the stored details through the FNE helper and the licence service.
	internal static unsafe ActivationReturnValue RunFNEActivation(ActivateCheck* self)
	{
		byte* entry = stackalloc byte[160];
		LoadActivationRegEntry(self, (ActivationRegEntry*)entry);
		if (!UserInfoHasData((UserInfo*)(entry + 48)))
		{
			ShowTopMostMessageBox("No activation details are stored for this software.", "GalleVan Software Activation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			return ActivationReturnValue.CANCEL_BUTTON;
		}
		flcError* error;
		flcLicensing* licensing;
		flcCapabilityRequest* request = null;
		flcCapabilityResponse* response;
		flcComm* comm = null;
		byte* requestData = null;
		uint requestSize = 0u;
		void* responseData = null;
		uint responseSize = 0u;
		FlcErrorCreate(&error);
		bool activated = FlcLicensingCreate(&licensing, null, 0u, null, null, error) != 0;
		if (activated)
		{
			activated = FlcCapabilityRequestCreate(licensing, &request, error) != 0
				&& FlcCapabilityRequestAddRightsId(licensing, request, StringCStr((std.NarrowString*)(entry + 24)), 1, error) != 0
				&& FlcCapabilityRequestGenerate(licensing, request, &requestData, &requestSize, error) != 0
				&& FlcCommCreate(&comm, error) != 0;
			if (activated)
			{
				activated = FlcCommSendBinaryMessage(comm, requestData, requestSize, &responseData, &responseSize, error) != 0
					&& FlcProcessCapabilityResponseData(licensing, &response, (byte*)responseData, responseSize, error) != 0;
				if (activated)
				{
					FlcCapabilityResponseDelete(licensing, &response, error);
				}
				FlcMemoryFree(requestData);
				FlcCommDelete(&comm, error);
			}
			FlcCapabilityRequestDelete(licensing, &request, error);
			FlcLicensingDelete(&licensing, error);
		}
		string failure = activated ? null : FNEErrorText(error);
		FlcErrorDelete(&error);
		for (int offset = 0; offset < 144; offset += 24)
		{
			NativeStringDestroy(entry + offset, 1);
		}
		if (failure != null)
		{
			ShowTopMostMessageBox("The activation did not succeed:\n" + failure, "GalleVan Software Activation", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			return ActivationReturnValue.ACTIVATION_FAILED;
		}
		return ActivationReturnValue.ACTIVATE_ONLINE;
	}

	// Offers the offline activation pages for the stored details.
	internal static unsafe ActivationReturnValue RunLegacyActivation(ActivateCheck* self)
	{
		byte* entry = stackalloc byte[160];
		LoadActivationRegEntry(self, (ActivationRegEntry*)entry);
		ActivationReturnValue result = ActivationReturnValue.CANCEL_BUTTON;
		if (UserInfoHasData((UserInfo*)(entry + 48)))
		{
			CreateAndShowActivationHTMLPage("registerproduct.html", GetString((std.NarrowString*)(entry + 72)), VersionCodeToVersionDouble(GetVersionCode(self)).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture), GetString((std.NarrowString*)(entry + 96)), GetString((std.NarrowString*)(entry + 48)), GetString((std.NarrowString*)(entry + 120)), GetString((std.NarrowString*)(entry + 24)));
			result = ActivationReturnValue.ACTIVATE_EMAIL;
		}
		for (int offset = 0; offset < 144; offset += 24)
		{
			NativeStringDestroy(entry + offset, 1);
		}
		return result;
	}
}
