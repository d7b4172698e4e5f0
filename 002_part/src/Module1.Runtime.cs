using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Win32;

internal partial class Module1 {
	internal static bool mBrowserSignOn;
	internal static bool cacheIsSet;
	internal static ProdCode cachedProd;
	internal static LevCode cachedLev;
	internal static OfficeVer cachedOfficeVer;
	internal static int writeableBranch;

	[DllImport("libc", EntryPoint = "memcpy", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memcpy(void* p0, void* p1, uint p2);

	[DllImport("libc", EntryPoint = "strlen", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint strlen(sbyte* p0);

	[DllImport("stubs", EntryPoint = "_mktime64", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long _mktime64(tm* p0);

	[DllImport("stubs", EntryPoint = "_difftime64", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern double _difftime64(long p0, long p1);

	[DllImport("stubs", EntryPoint = "InitializeCriticalSectionAndSpinCount", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int InitializeCriticalSectionAndSpinCount(_RTL_CRITICAL_SECTION* p0, uint p1);

	[DllImport("stubs", EntryPoint = "DeleteCriticalSection", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[DllImport("stubs", EntryPoint = "EnterCriticalSection", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[DllImport("stubs", EntryPoint = "LeaveCriticalSection", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

	internal static RegistryKey GetWriteableRegistryBranch() {
		switch (writeableBranch) {
			case 1: return Registry.LocalMachine;
			case 2: return Registry.CurrentUser;
			case 3: return null;
		}
		if (CheckForWriteableKey(Registry.LocalMachine)) {
			writeableBranch=1;
			return Registry.LocalMachine;
		}
		if (CheckForWriteableKey(Registry.CurrentUser)) {
			writeableBranch=2;
			return Registry.CurrentUser;
		}
		writeableBranch=3;
		return null;
	}

	internal static RegistryKey OpenSubkeyReadonly(string pathname) {
		RegistryKey branch=Registry.LocalMachine;
		string subkey=pathname;
		if (subkey.StartsWith("HKLM\\")) {
			subkey=subkey.Substring(5);
		} else if (subkey.StartsWith("HKCU\\")) {
			branch=Registry.CurrentUser;
			subkey=subkey.Substring(5);
		}
		return branch.OpenSubKey(subkey);
	}

	internal static string CreateSecurityKeyString(ProdCode prod, LevCode lev, OfficeVer ver, int officeVersion) {
		string key=CreateSecurityKeyString(prod, ver, lev);
		return officeVersion==0 ? key : key + "\\" + officeVersion;
	}

	internal unsafe static int DecryptLaunchCount(long encrypted, ProgInfo* pi) {
		return DecryptLaunchCount(encrypted, *(ProdCode*)((byte*)pi+12), *(LevCode*)((byte*)pi+16), *(OfficeVer*)((byte*)pi+20));
	}

	// Versions before Office97 (8.0), which VersionDoubleToVersionCode cannot tell apart, validate nothing.
	internal static bool IsExcludedParentVersion(double potentialParentVer) {
		return potentialParentVer<VersionCodeToVersionDouble(OfficeVer.Office97)-0.01;
	}

	internal unsafe static long GetTimebombFromActCode(std.NarrowString* actcode) {
		return TimebombFromActCode(NativeStringText(actcode, 1));
	}

	internal unsafe static void* AllocateRecords(uint count, uint recordSize) {
		return AllocateNative(count*recordSize);
	}

	internal unsafe static void DeallocateLicenses(void* ptr, uint size) {
		FreeNative(ptr);
	}

	internal unsafe static void DeletePointer(void* ptr) {
		FreeNative(ptr);
	}

	internal unsafe static std.NarrowString* StringInit(std.NarrowString* self) {
		NativeStringInit(self, 1);
		return self;
	}

	internal unsafe static std.NarrowString* StringAssign(std.NarrowString* self, sbyte* _Ptr, uint _Count) {
		NativeStringAssign(self, _Ptr, _Count, 1);
		return self;
	}

	internal unsafe static void StringPushBack(std.NarrowString* self, sbyte _Ch) {
		NativeStringReplace(self, *(uint*)((byte*)self+16), 0u, &_Ch, 1u, 1);
	}

	internal unsafe static std.NarrowString* StringReplace(std.NarrowString* str, uint _Off, uint _N0, sbyte* _Ptr, uint _Count) {
		NativeStringReplace(str, _Off, _N0, _Ptr, _Count, 1);
		return str;
	}

	internal unsafe static bool StringGreaterThanChars(std.NarrowString* _Left, sbyte* _Right) {
		return NativeCompare((byte*)StringData(_Left), *(uint*)((byte*)_Left+16), (byte*)_Right, strlen(_Right))>0;
	}

	internal unsafe static uint FindInString(sbyte* _Haystack, uint _Hay_size, uint _Start_at, sbyte* _Needle, uint _Needle_size) {
		return NativeFind((byte*)_Haystack, _Hay_size, _Start_at, (byte*)_Needle, _Needle_size);
	}

	// FNELicense (88 bytes): name at 0, version at 24, the flags and the expiry tm at 48.
	internal unsafe static void ConstructLicenseCopy(FNELicense* _Dest, FNELicense* _Src) {
		NativeLicenseCopy((byte*)_Dest, (byte*)_Src, 24, 88, true);
	}

	internal unsafe static void ConstructLicenseValue(FNELicense* _Dest, FNELicense* _Src) {
		ConstructLicenseCopy(_Dest, _Src);
	}

	internal unsafe static void AssignLicense(FNELicense* _Dest, FNELicense* _Src) {
		NativeLicenseCopy((byte*)_Dest, (byte*)_Src, 24, 88, false);
	}

	internal unsafe static bool AreLicensesEqual(FNELicense* _Left, FNELicense* _Right) {
		return NativeStringsEqual(_Left, _Right) && NativeStringsEqual((byte*)_Left+24, (byte*)_Right+24);
	}

	internal unsafe static void DestroyLicenses(FNELicense* _First, FNELicense* _Last, std.LicenseAllocator* allocator) {
		for (;_First!=_Last;_First=(FNELicense*)((byte*)_First+88)) {
			NativeLicenseDestroy((byte*)_First, 24);
		}
	}

	internal unsafe static FNELicense* CopyConstructLicenses(FNELicense* _First, FNELicense* _Last, FNELicense* _Dest, std.LicenseAllocator* allocator) {
		for (;_First!=_Last;_First=(FNELicense*)((byte*)_First+88)) {
			ConstructLicenseCopy(_Dest, _First);
			_Dest=(FNELicense*)((byte*)_Dest+88);
		}
		return _Dest;
	}

	internal unsafe static FNELicense* CopyConstructLicenseRange(FNELicense* _First, FNELicense* _Last, FNELicense* _Dest, std.LicenseAllocator* allocator) {
		return CopyConstructLicenses(_First, _Last, _Dest, allocator);
	}

	internal unsafe static void ClearAndReserveLicenses(std.LicenseVector* self, uint _Newsize) {
		uint capacity=LicenseCapacity(self);
		uint newCapacity=Math.Max(_Newsize, capacity+capacity/2);
		ChangeLicenseArray(self, (FNELicense*)AllocateRecords(newCapacity, 88u), 0u, newCapacity);
	}

	// A vector of records at 0 (first), 4 (last) and 8 (end); an SKU_FNELicense (104 bytes)
	// holds its FNELicense after a 16-byte head.
	internal unsafe static void EmplaceRecordReallocate(byte** vec, byte* _Whereptr, byte* _Val, int recordSize) {
		uint size=(uint)((vec[1]-vec[0])/recordSize);
		uint capacity=(uint)((vec[2]-vec[0])/recordSize);
		uint newCapacity=Math.Max(size+1, capacity+capacity/2);
		byte* newVec=(byte*)AllocateRecords(newCapacity, (uint)recordSize);
		byte* newWhere=newVec+(_Whereptr-vec[0]);
		NativeRecordCopy(newWhere, _Val, recordSize, 88, 24);
		byte* dest=newVec;
		for (byte* src=vec[0];src!=vec[1];src+=recordSize,dest+=recordSize) {
			if (dest==newWhere) {
				dest+=recordSize;
			}
			NativeRecordCopy(dest, src, recordSize, 88, 24);
		}
		if (vec[0]!=null) {
			NativeRecordsDestroy(vec[0], vec[1], recordSize, 88, 24);
			DeletePointer(vec[0]);
		}
		vec[0]=newVec;
		vec[1]=newVec+(size+1)*recordSize;
		vec[2]=newVec+newCapacity*recordSize;
	}

	internal unsafe static void EmplaceLicenseReallocate(std.LicenseVector* self, FNELicense* _Whereptr, FNELicense* _Val) {
		EmplaceRecordReallocate((byte**)self, (byte*)_Whereptr, (byte*)_Val, 88);
	}

	internal unsafe static void EmplaceSkuReallocate(std.SkuList* self, SKU_FNELicense* _Whereptr, SKU_FNELicense* _Val) {
		EmplaceRecordReallocate((byte**)self, (byte*)_Whereptr, (byte*)_Val, 104);
	}

	internal unsafe static void EmplaceBackSkuUnchecked(std.SkuList* self, SKU_FNELicense* _Val) {
		byte** lastSlot=(byte**)((byte*)self+4);
		NativeRecordCopy(*lastSlot, (byte*)_Val, 104, 88, 24);
		*lastSlot+=104;
	}

	internal unsafe static void TidySkus(std.SkuList* self) {
		byte** vec=(byte**)self;
		if (vec[0]!=null) {
			NativeRecordsDestroy(vec[0], vec[1], 104, 88, 24);
			DeletePointer(vec[0]);
		}
		InitSkuList(self);
	}
}
