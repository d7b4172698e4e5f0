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
	// the exit lists; the process exit list (aig, aik, aih) and the facets to release (ain).
	internal static uint __scrt_native_dllmain_reason = uint.MaxValue;
	internal static __scrt_native_startup_state __scrt_current_native_startup_state;
	internal static bool ahs;
	internal static bool ahu;
	internal static bool ahy;
	internal static bool aib;
	internal static int ahq;
	internal static int ahv;
	internal static int ahw;
	internal static unsafe void* aii;
	internal static int aij;
	internal static unsafe void* aig;
	internal static unsafe void* aik;
	internal static uint aih;
	internal static unsafe std._Fac_node* ain;

	// The writeable registry branch, the legacy (non-FNE) activation flag and the activation cache.
	internal static int sj;
	internal static bool ni;
	internal static bool ye;
	internal static OfficeVer yb;
	internal static LevCode yd;
	internal static ProdCode yf;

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
	internal static bool bag()
	{
		return true;
	}

	internal static bool bah()
	{
		return true;
	}

	internal static unsafe void bar(b.LanguageSupport* self)
	{
		_initatexit_app_domain();
		if (IsNativeInitializationPending())
		{
			InitializeDefaultAppDomain(self);
		}
		InitializeUninitializer(self);
		ahw = 1;
		ahs = true;
	}

	// The start of the module in the default domain: its process exit list, which releases the facets.
	internal static void bak()
	{
		if (bag() && !ahu)
		{
			_initatexit_m();
			RegisterAtExit();
			ahu = true;
		}
		if (bah() && !aib && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized)
		{
			__scrt_current_native_startup_state = __scrt_native_startup_state.initialized;
			aib = true;
			ahy = true;
		}
	}

	internal static unsafe void bau()
	{
		NativeExitCallback(null);
	}

	internal static unsafe void bbh(object value)
	{
		aii = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
	}

	internal static unsafe object bbi()
	{
		return aii == null ? null : GCHandle.FromIntPtr(new IntPtr(aii)).Target;
	}

	internal static unsafe void bbj()
	{
		GCHandle.FromIntPtr(new IntPtr(aii)).Free();
		aii = null;
	}

	internal static unsafe int _atexit_m(delegate*<void> func)
	{
		fixed (uint* size = &aih)
		fixed (void** end = &aik)
		fixed (void** begin = &aig)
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
		fixed (void** begin = &aig)
		fixed (void** end = &aik)
		fixed (uint* size = &aih)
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
	internal static unsafe void bbu()
	{
		while (ain != null)
		{
			std._Fac_node* node = ain;
			ain = *(std._Fac_node**)node;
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
	internal static unsafe void aiv(void* ptr, uint count, uint size)
	{
		if (4096u <= count * size)
		{
			ptr = *(void**)((byte*)ptr - 4);
		}
		delete(ptr);
	}

	internal static unsafe uint anc(std.au* self)
	{
		return 0x7FFFFFFFu;
	}

	internal static unsafe uint aog(std.cu* self)
	{
		return 0x7FFFFFFEu;
	}

	internal static void aoh()
	{
		throw new InvalidOperationException("string too long");
	}

	internal static void aoe()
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

	internal static unsafe uint aoi(std.au* self, uint newSize)
	{
		return StringGrowth(newSize, *(uint*)((byte*)self + 20), anc(self), 15u);
	}

	internal static unsafe uint aof(std.cu* self, uint newSize)
	{
		return StringGrowth(newSize, *(uint*)((byte*)self + 20), aog(self), 7u);
	}

	internal static unsafe std.au* amb(std.au* self, sbyte* data, uint count)
	{
		uint size = *(uint*)((byte*)self + 16);
		if (count <= *(uint*)((byte*)self + 20) - size)
		{
			NativeStringReplace(self, size, 0u, data, count, 1);
			return self;
		}
		return StringReallocAppend(self, count, default, data, count);
	}

	internal static unsafe std.au* ane(std.au* self, sbyte* data, uint count)
	{
		if (count <= *(uint*)((byte*)self + 20))
		{
			NativeStringAssign(self, data, count, 1);
			return self;
		}
		return StringReallocAssign(self, count, default, data);
	}

	internal static unsafe std.cu* azh(std.cu* self, char* data, uint count)
	{
		if (count <= *(uint*)((byte*)self + 20))
		{
			NativeStringAssign(self, data, count, 2);
			return self;
		}
		return WStringReallocAssign(self, count, default, data);
	}

	// Writes the characters to the stream's buffer; its basic_ios is the virtual base that the vbtable names.
	internal static unsafe std.dc* aom(std.dc* ostr, sbyte* data, uint size)
	{
		std.df* ios = (std.df*)((byte*)ostr + *(int*)(*(byte**)ostr + 4));
		if (StreamBufSputn(BasicIosRdbuf(ios), data, size) != size)
		{
			BasicIosSetstate(ios, 4, false);
		}
		return ostr;
	}

	// The destructors of the string and file streams, reached through their virtual base.
	internal static unsafe void amf(std.ct* self)
	{
		IOStreamDestroy((std.dd*)((byte*)self - 80));
	}

	internal static unsafe void ash(std.fx* self)
	{
		IStreamDestroy((std.db*)((byte*)self - 112));
	}

	internal static unsafe void asl(std.fy* self)
	{
		OStreamDestroy((std.dc*)((byte*)self - 104));
	}

	internal static unsafe void asf(std.fz* self)
	{
		IStreamDestroy((std.db*)((byte*)self - 104));
	}

	// A filebuf: what it wrote is out once its buffer is flushed; its file at 76.
	internal static unsafe bool asw(std.gb* self)
	{
		return *(int*)((byte*)self + 76) == 0 || StreamBufPptr((std.de*)self) == StreamBufPbase((std.de*)self);
	}

	internal static unsafe void asx(std.gb* self, _iobuf* file, std.gb._Initfl which)
	{
		*(_iobuf**)((byte*)self + 76) = file;
		StreamBufSetg((std.de*)self, null, null, null);
		StreamBufSetp((std.de*)self, null, null);
	}

	// Vectors of FNELicense (88 bytes; their blocks from the shared record helpers), SKU_FNELicense
	// (104) and std::wstring (24).
	internal static unsafe void amm(std.cv* self)
	{
		byte** vector = (byte**)self;
		if (vector[0] != null)
		{
			NativeRecordsDestroy(vector[0], vector[1], 88, 88, 24);
			FreeNative(vector[0]);
		}
		vector[0] = vector[1] = vector[2] = null;
	}

	internal static unsafe void awt(std.cv* self, FNELicense* first, FNELicense* last, std.forward_iterator_tag category)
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

	internal static unsafe void LicenseVectorPushBack(std.cv* self, FNELicense* license)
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

	internal static unsafe void* auy(SKU_FNELicense* self, uint flags)
	{
		NativeLicenseDestroy((byte*)self + 16, 24);
		if ((flags & 1u) != 0u)
		{
			delete(self);
		}
		return self;
	}

	internal static unsafe void azc(std.ip* self)
	{
		byte** vector = (byte**)self;
		if (vector[0] != null)
		{
			for (byte* current = vector[0]; current != vector[1]; current += 24)
			{
				NativeStringDestroy(current, 2);
			}
			aiv(vector[0], (uint)((vector[2] - vector[0]) / 24), 24u);
		}
		vector[0] = vector[1] = vector[2] = null;
	}

	// A _bstr_t's shared data: the BSTR at 0, its narrow copy at 4, the reference count at 8.
	internal static unsafe void ayc(_bstr_t.Data_t* self)
	{
		if (Interlocked.Decrement(ref *(int*)((byte*)self + 8)) == 0)
		{
			BstrDataFree(self);
			delete(self);
		}
	}

	// The std::deque<unsigned char> of a BitQueue: proxy 0, map 4, map size 8, offset 12, size 16; blocks of 16.
	internal static unsafe void axp(std.hk* self)
	{
		throw new InvalidOperationException("deque<T> too long");
	}

	internal static unsafe void awy(BitQueue* queue, byte val)
	{
		std.hk* self = (std.hk*)queue;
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

	internal static unsafe byte* axe(std.hk* self)
	{
		uint offset = *(uint*)((byte*)self + 12) & (*(uint*)((byte*)self + 8) * 16u - 1u);
		return (*(byte***)((byte*)self + 4))[offset / 16u] + offset % 16u;
	}

	internal static unsafe void axd(std.hk* self)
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

	internal static unsafe void axf(std.hk* self)
	{
		byte** map = *(byte***)((byte*)self + 4);
		uint mapSize = *(uint*)((byte*)self + 8);
		for (uint block = 0u; block < mapSize; block++)
		{
			if (map[block] != null)
			{
				aiv(map[block], 16u, 1u);
			}
		}
		if (map != null)
		{
			aiv(map, mapSize, 4u);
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

	internal static unsafe long GetTimebombFromActCode(std.au* actcode)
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

	internal static unsafe void aqs(FNEActivationHelperBase* self)
	{
		amm((std.cv*)((byte*)self + 4));
		amm((std.cv*)((byte*)self + 16));
		NativeLicenseDestroy((byte*)self + 28, 24);
	}

	// Loads the licences: the features that the licence service holds (trusted storage and what
	// was acquired), and those of them that it grants; the last one granted is the current licence.
	internal static unsafe void ara(FNEActivationHelperBase* self)
	{
		amm((std.cv*)((byte*)self + 4));
		amm((std.cv*)((byte*)self + 16));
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
					LicenseVectorPushBack((std.cv*)((byte*)self + 16), (FNELicense*)license);
					if (FlcAcquireLicenses(licensing, &acquired, name, version, 1u, error) != 0)
					{
						NativeLicenseCopy((byte*)self + 28, license, 24, 88, false);
						LicenseVectorPushBack((std.cv*)((byte*)self + 4), (FNELicense*)license);
					}
					NativeLicenseDestroy(license, 24);
				}
				FlcFeatureCollectionDelete(&features, error);
			}
			FlcLicensingDelete(&licensing, error);
		}
		FlcErrorDelete(&error);
	}

	internal static unsafe bool ark(std.cv* licenses, FNELicense* feature)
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

	internal static unsafe bool arl(std.cv* licenses, std.au* featureName)
	{
		for (FNELicense* current = *(FNELicense**)licenses; current != *(FNELicense**)((byte*)licenses + 4); current = (FNELicense*)((byte*)current + 88))
		{
			if (StringEquals((std.au*)current, featureName))
			{
				return true;
			}
		}
		return false;
	}

	// Whether a licence that the licence service grants validates one of the program's products;
	// the program's product and level become that one. A fast check takes the cache where it holds.
	internal static unsafe bool akx(ProgInfo* whatToActivate, bool fastFNECheck)
	{
		if (fastFNECheck && IsActivationCached(whatToActivate, false))
		{
			return true;
		}
		FNEActivationHelperWin* helper = FNEActivationHelperWinConstruct((FNEActivationHelperWin*)AllocateNative(116u));
		ara((FNEActivationHelperBase*)helper);
		bool activated = false;
		std.cv* licenses = (std.cv*)((byte*)helper + 4);
		for (FNELicense* current = *(FNELicense**)licenses; !activated && current != *(FNELicense**)((byte*)licenses + 4); current = (FNELicense*)((byte*)current + 88))
		{
			ProdCode prod;
			LevCode lev;
			activated = FeatureNameToProductAndLevel((std.au*)current, &prod, &lev) != 0 && IsValidatedBy(whatToActivate, prod, lev);
		}
		aqs((FNEActivationHelperBase*)helper);
		FreeNative(helper);
		if (activated)
		{
			(ye, yb, yd, yf) = (true, *(OfficeVer*)((byte*)whatToActivate + 20), *(LevCode*)((byte*)whatToActivate + 16), *(ProdCode*)((byte*)whatToActivate + 12));
		}
		return activated;
	}

	internal static unsafe SKUActivated aky(ProgInfo* whatToActivate, bool fastFNECheck)
	{
		if (!akx(whatToActivate, fastFNECheck))
		{
			return SKUActivated.SKU_UnknownActivated;
		}
		return ProductAndLevelToSKU(*(ProdCode*)((byte*)whatToActivate + 12), *(LevCode*)((byte*)whatToActivate + 16));
	}

	// -1 where the program needs activation (the user warned if asked), else the activated SKU.
	internal static unsafe int aks(ActivateCheck* self, bool showWarning)
	{
		ProgInfo* whatToActivate = (ProgInfo*)((byte*)self + 96);
		if (akx(whatToActivate, true))
		{
			return (int)aky(whatToActivate, true);
		}
		if (showWarning)
		{
			ShowTopMostMessageBox("You must activate this software to continue.", "GalleVan Software Activation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}
		return -1;
	}

	// Tries to activate; whether the program is activated after.
	internal static unsafe bool akg(ActivateCheck* self)
	{
		RunActivation(self);
		return akx((ProgInfo*)((byte*)self + 96), false);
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
	internal static unsafe ActivationReturnValue aku(ActivateCheck* self)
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
				&& FlcCapabilityRequestAddRightsId(licensing, request, StringCStr((std.au*)(entry + 24)), 1, error) != 0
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
	internal static unsafe ActivationReturnValue akv(ActivateCheck* self)
	{
		byte* entry = stackalloc byte[160];
		LoadActivationRegEntry(self, (ActivationRegEntry*)entry);
		ActivationReturnValue result = ActivationReturnValue.CANCEL_BUTTON;
		if (UserInfoHasData((UserInfo*)(entry + 48)))
		{
			CreateAndShowActivationHTMLPage("registerproduct.html", GetString((std.au*)(entry + 72)), VersionCodeToVersionDouble(GetVersionCode(self)).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture), GetString((std.au*)(entry + 96)), GetString((std.au*)(entry + 48)), GetString((std.au*)(entry + 120)), GetString((std.au*)(entry + 24)));
			result = ActivationReturnValue.ACTIVATE_EMAIL;
		}
		for (int offset = 0; offset < 144; offset += 24)
		{
			NativeStringDestroy(entry + offset, 1);
		}
		return result;
	}
}
