using System;
using System.Runtime.InteropServices;
using System.Security;

// The members of 001's Module1 that did not decompile: the C runtime it imports, MSVC's
// allocation, string, list, map (tree) and vector internals over its types, the licence
// vectors and the FNE helper's licences, DosPath's parts and the Chem3D model helpers.
internal partial class Module1
{
	// The writeable registry branch (0 unknown, 1 HKLM, 2 HKCU, 3 none).
	internal static int g_Access;

	// The activation cache (set, version, level, product) and the legacy-activation override.
	internal static bool cacheIsSet;
	internal static OfficeVer cachedOfficeVer;
	internal static LevCode cachedLev;
	internal static ProdCode cachedProd;
	internal static bool mBrowserSignOn;

	internal static unsafe sbyte* FNE_Feature_co_profe = (sbyte*)Marshal.StringToHGlobalAnsi("co_professional");
	internal static unsafe sbyte* FNE_Feature_cd_profe = (sbyte*)Marshal.StringToHGlobalAnsi("cd_professional");
	internal static unsafe sbyte* FNE_Feature_cd_prime = (sbyte*)Marshal.StringToHGlobalAnsi("cd_prime");

	[DllImport("libc", EntryPoint = "memcpy", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memcpy(void* p0, void* p1, uint p2);

	[DllImport("libc", EntryPoint = "memmove", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);

	[DllImport("libc", EntryPoint = "memset", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memset(void* p0, int p1, uint p2);

	[DllImport("libc", EntryPoint = "strlen", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint strlen(sbyte* p0);

	[DllImport("libc", EntryPoint = "toupper", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int toupper(int p0);

	[DllImport("stubs", EntryPoint = "wcslen", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint wcslen(char* p0);

	[DllImport("stubs", EntryPoint = "_errno", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int* _errno();

	[DllImport("stubs", EntryPoint = "_invalid_parameter_noinfo", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _invalid_parameter_noinfo();

	// Sized operator delete.
	[DllImport("stubs", EntryPoint = "delete", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0, uint p1);

	// std::basic_ostream<char>::flush and operator<< of a component's data, imported from the C++ runtime.
	[DllImport("stubs", EntryPoint = "OStreamFlush", CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.OStream* OStreamFlush(std.OStream* p0);

	[DllImport("stubs", EntryPoint = "OStreamInsert", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.OStream* OStreamInsert(std.OStream* p0, std.yv* p1);

	// Placement delete: the object's storage belongs to its caller.
	internal static unsafe void delete(FNELicense* p0, FNELicense* p1)
	{
	}

	// std::_Allocate and std::_Deallocate: count elements of size bytes.
	internal static unsafe void* AllocateElements(uint count, uint size, [MarshalAs(UnmanagedType.U1)] bool tryHarder)
	{
		if (count != 0u && uint.MaxValue / size < count)
		{
			throw new OutOfMemoryException("bad array new length");
		}
		return count == 0u ? null : AllocateNative(count * size);
	}

	internal static unsafe void DeallocateElements(void* ptr, uint count, uint size)
	{
		FreeNative(ptr);
	}

	internal static unsafe void* AllocateBytes(uint count, uint size, [MarshalAs(UnmanagedType.U1)] bool tryHarder)
	{
		return AllocateElements(count, size, tryHarder);
	}

	internal static unsafe void DeallocateBytes(void* ptr, uint count, uint size)
	{
		DeallocateElements(ptr, count, size);
	}

	internal static void ThrowStringTooLong()
	{
		throw new InvalidOperationException("string too long");
	}

	internal static void ThrowLengthError()
	{
		ThrowStringTooLong();
	}

	internal static void ThrowVectorTooLong()
	{
		throw new InvalidOperationException("vector<T> too long");
	}

	// std::string (24 bytes: characters or their pointer at 0, size 16, capacity 20).
	internal static unsafe uint NarrowStringMaxSize(std.StdString* str)
	{
		return 2147483647u;
	}

	// The capacity for newSize characters: rounded up to the allocation granule, and half as much again as before at least.
	internal static unsafe uint NarrowStringCalculateGrowth(std.StdString* str, uint newSize)
	{
		return StringGrowth(newSize | 15u, *(uint*)((byte*)str + 20), NarrowStringMaxSize(str));
	}

	internal static uint StringGrowth(uint masked, uint old, uint max)
	{
		if (max < masked || max - old / 2u < old)
		{
			return max;
		}
		return Math.Max(masked, old + old / 2u);
	}

	internal static unsafe std.StdString* NarrowStringAssign(std.StdString* self, std.StdString* right)
	{
		if (self != right)
		{
			NativeStringAssign(self, NativeStringData(right, 1), *(uint*)((byte*)right + 16), 1);
		}
		return self;
	}

	internal static unsafe std.NarrowString* NarrowStringAssign(std.NarrowString* self, std.NarrowString* right)
	{
		NarrowStringAssign((std.StdString*)self, (std.StdString*)right);
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NarrowStringEquals(std.NarrowString* left, std.NarrowString* right)
	{
		return NativeStringsEqual(left, right);
	}

	internal static unsafe std.NarrowString* NarrowStringInsert(std.NarrowString* self, uint _Off, sbyte* _Ptr, uint _Count)
	{
		NarrowStringReplace((std.StdString*)self, _Off, 0u, _Ptr, _Count);
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NarrowStringEquals(std.StdString* left, sbyte* right)
	{
		return NativeCompare(NativeStringData(left, 1), *(uint*)((byte*)left + 16), (byte*)right, strlen(right)) == 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NarrowStringEquals(int left, std.StdString* right)
	{
		return NativeStringsEqual((void*)left, right);
	}

	internal static unsafe string GetString(std.StdString* str)
	{
		return GetString((std.NarrowString*)str);
	}

	// replace(_Off, _N0, _Ptr, _Count): in place while the capacity holds, else into a grown copy.
	internal static unsafe std.StdString* NarrowStringReplace(std.StdString* str, uint _Off, uint _N0, sbyte* _Ptr, uint _Count)
	{
		uint size = *(uint*)((byte*)str + 16);
		if (size < _Off)
		{
			throw new ArgumentOutOfRangeException(nameof(_Off), "invalid string position");
		}
		_N0 = Math.Min(_N0, size - _Off);
		if (_N0 < _Count && *(uint*)((byte*)str + 20) - size < _Count - _N0)
		{
			return ReallocateAndReplace(str, _Count - _N0, default(std.NarrowStringReplaceLambda.__l2.cnb), _Off, _N0, _Ptr, _Count);
		}
		byte* inserted = stackalloc byte[(int)_Count + 1];
		memcpy(inserted, _Ptr, _Count);
		byte* data = NativeStringData(str, 1);
		memmove(data + _Off + _Count, data + _Off + _N0, size - _N0 - _Off + 1u);
		memcpy(data + _Off, inserted, _Count);
		*(uint*)((byte*)str + 16) = size - _N0 + _Count;
		return str;
	}

	internal static unsafe uint TraitsFind(sbyte* _Haystack, uint _Hay_size, uint _Start_at, sbyte* _Needle, uint _Needle_size)
	{
		return NativeFind((byte*)_Haystack, _Hay_size, _Start_at, (byte*)_Needle, _Needle_size);
	}

	// std::wstring: 8 characters in place (capacity 7), else a pointer to them.
	internal static unsafe uint WideStringMaxSize(std.WideString* str)
	{
		return 2147483646u;
	}

	internal static unsafe uint WideStringCalculateGrowth(std.WideString* str, uint newSize)
	{
		return StringGrowth(newSize | 7u, *(uint*)((byte*)str + 20), WideStringMaxSize(str));
	}

	internal static unsafe void WideStringPushBack(std.WideString* str, [MarshalAs(UnmanagedType.U2)] char _Ch)
	{
		uint size = *(uint*)((byte*)str + 16);
		if (size < *(uint*)((byte*)str + 20))
		{
			char* data = WideStringData(str);
			data[size] = _Ch;
			data[size + 1] = '\0';
			*(uint*)((byte*)str + 16) = size + 1u;
			return;
		}
		WideStringReallocateGrowBy(str, 1u, default(std.WideStringGrowByLambda), _Ch);
	}

	internal static unsafe std.WideString* WideStringAssign(std.WideString* str, char* _Ptr, uint _Count)
	{
		if (*(uint*)((byte*)str + 20) < _Count)
		{
			return WideStringReallocateFor(str, _Count, default(std.WideStringReallocateForLambda), _Ptr);
		}
		char* data = WideStringData(str);
		memmove(data, _Ptr, _Count * 2u);
		data[_Count] = '\0';
		*(uint*)((byte*)str + 16) = _Count;
		return str;
	}

	// Vectors of 88-byte FNELicense records (first 0, last 4, end 8).
	internal static unsafe void TidyLicenseVector(std.LicenseVector* licenses)
	{
		byte** vector = (byte**)licenses;
		if (vector[0] != null)
		{
			NativeRecordsDestroy(vector[0], vector[1], 88, 88, 24);
			DeallocateElements(vector[0], (uint)((vector[2] - vector[0]) / 88), 88u);
		}
		vector[0] = null;
		vector[1] = null;
		vector[2] = null;
	}

	internal static unsafe void TidyLicenseContainer(std.LicenseContainer* licenses)
	{
		TidyLicenseVector((std.LicenseVector*)licenses);
	}

	// std::_Container_base0's destructor.
	internal static unsafe void DestroyLicenseContainerBase(std.LicenseContainerBase* container)
	{
	}

	// FNELicense's copy constructor and assignment.
	internal static unsafe FNELicense* ConstructLicenseCopy(FNELicense* self, FNELicense* source)
	{
		NativeLicenseCopy((byte*)self, (byte*)source, 24, 88, true);
		return self;
	}

	internal static unsafe FNELicense* AssignLicense(FNELicense* self, FNELicense* source)
	{
		NativeLicenseCopy((byte*)self, (byte*)source, 24, 88, false);
		return self;
	}

	// Moves [_First, _Last) into the raw storage at _Dest; the end of what was built.
	internal static unsafe FNELicense* UninitializedMoveLicenses(FNELicense* _First, FNELicense* _Last, FNELicense* _Dest, std.LicenseAllocator* _Al)
	{
		for (; _First != _Last; _First = (FNELicense*)((byte*)_First + 88))
		{
			ConstructLicenseCopy(_Dest, _First);
			_Dest = (FNELicense*)((byte*)_Dest + 88);
		}
		return _Dest;
	}

	// push_back of a record of recordSize bytes that ends with an FNELicense; the vector grows by half.
	internal static unsafe void PushBackLicenseRecord(byte** vector, byte* record, int recordSize)
	{
		if (vector[1] == vector[2])
		{
			long inside = vector[0] <= record && record < vector[1] ? record - vector[0] : -1;
			uint size = (uint)((vector[1] - vector[0]) / recordSize);
			uint capacity = (uint)((vector[2] - vector[0]) / recordSize);
			uint max = (uint)(int.MaxValue / recordSize);
			if (size == max)
			{
				ThrowVectorTooLong();
			}
			uint grown = max - capacity / 2u < capacity ? max : Math.Max(capacity + capacity / 2u, size + 1u);
			NativeRecordsReallocate(vector, grown, recordSize, 88, 24);
			if (inside >= 0)
			{
				record = vector[0] + inside;
			}
		}
		NativeRecordCopy(vector[1], record, recordSize, 88, 24);
		vector[1] += recordSize;
	}

	internal static unsafe void LicenseVectorPushBack(std.LicenseVector* licenses, FNELicense* _Val)
	{
		PushBackLicenseRecord((byte**)licenses, (byte*)_Val, 88);
	}

	internal static unsafe void SkuVectorPushBack(std.SkuVector* skus, SKU_FNELicense* _Val)
	{
		PushBackLicenseRecord((byte**)skus, (byte*)_Val, 104);
	}

	internal static unsafe void SkuVectorClear(std.SkuVector* skus)
	{
		byte** vector = (byte**)skus;
		NativeRecordsDestroy(vector[0], vector[1], 104, 88, 24);
		vector[1] = vector[0];
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool LicenseVectorContains(std.LicenseVector* licenses, FNELicense* feature)
	{
		for (byte* license = *(byte**)licenses; license != *(byte**)((byte*)licenses + 4); license += 88)
		{
			if (LicenseEquals((FNELicense*)license, feature))
			{
				return true;
			}
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool LicenseVectorHasFeature(std.LicenseVector* licenses, std.StdString* featureName)
	{
		for (byte* license = *(byte**)licenses; license != *(byte**)((byte*)licenses + 4); license += 88)
		{
			if (NativeStringsEqual(GetLicenseName((FNELicense*)license), featureName))
			{
				return true;
			}
		}
		return false;
	}

	// An FNEActivationHelperBase: vtable 0, activated licences 4, applied licences 16, current licence 28; 116 bytes.
	internal static unsafe FNEActivationHelperBase* ConstructActivationHelper(FNEActivationHelperBase* helper)
	{
		memset(helper, 0, 116u);
		NativeStringInit((byte*)helper + 28, 1);
		NativeStringInit((byte*)helper + 52, 1);
		return helper;
	}

	internal static unsafe void DestroyActivationHelper(FNEActivationHelperBase* helper)
	{
		TidyLicenseVector((std.LicenseVector*)((byte*)helper + 4));
		TidyLicenseVector((std.LicenseVector*)((byte*)helper + 16));
		NativeLicenseDestroy((byte*)helper + 28, 24);
	}

	// Reloads the helper's licences from the licence service's trusted storage: each of the
	// product features that the service grants becomes an activated licence and the current one.
	internal static unsafe void ReloadLicenses(FNEActivationHelperBase* helper)
	{
		TidyLicenseVector((std.LicenseVector*)((byte*)helper + 4));
		TidyLicenseVector((std.LicenseVector*)((byte*)helper + 16));
		flcError* error;
		flcLicensing* licensing;
		FlcErrorCreate(&error);
		if (FlcLicensingCreate(&licensing, null, 0u, null, null, error) != 0)
		{
			if (FlcAddTrustedStorageLicenseSource(licensing, error) != 0)
			{
				sbyte* version = (sbyte*)Marshal.StringToHGlobalAnsi("1.0");
				sbyte*[] features = { FNE_Feature_co_profe, FNE_Feature_cd_profe, FNE_Feature_cd_prime };
				foreach (sbyte* feature in features)
				{
					flcLicense* license;
					if (FlcAcquireLicenses(licensing, &license, feature, version, 1u, error) != 0)
					{
						byte* current = (byte*)helper + 28;
						NativeStringAssign(current, feature, strlen(feature), 1);
						NativeStringAssign(current + 24, version, strlen(version), 1);
						current[48] = 1;
						current[49] = 0;
						LicenseVectorPushBack((std.LicenseVector*)((byte*)helper + 4), (FNELicense*)current);
					}
				}
				Marshal.FreeHGlobal((IntPtr)version);
			}
			FlcLicensingDelete(&licensing, error);
		}
		FlcErrorDelete(&error);
	}

	// The SKU that the activated licences give the product: that of the first licence whose feature
	// validates it (the helper's check is the local one, fast or not). A found SKU is cached.
	internal static unsafe SKUActivated CheckWhichSKU(LevCode lev, OfficeVer ver, ProdCode prod, [MarshalAs(UnmanagedType.U1)] bool fastFNECheck)
	{
		SKUActivated sku = SKUActivated.SKU_UnknownActivated;
		FNEActivationHelperBase* helper = (FNEActivationHelperBase*)AllocateNative(116u);
		ConstructActivationHelper(helper);
		ReloadLicenses(helper);
		std.LicenseVector* licenses = (std.LicenseVector*)((byte*)helper + 4);
		for (uint i = 0u; i < LicenseVectorSize((std.LicenseVector*)licenses); i++)
		{
			ProdCode licensedProd;
			LevCode licensedLev;
			if (GetProductAndLevelFromFeature((std.StdString*)GetLicenseAt(licenses, i), &licensedProd, &licensedLev) != 0 && IsValidatedBy(prod, lev, licensedProd, licensedLev))
			{
				sku = ProductAndLevelToSKU(licensedProd, licensedLev);
				cacheIsSet = true;
				cachedProd = prod;
				cachedLev = lev;
				cachedOfficeVer = ver;
				break;
			}
		}
		DestroyActivationHelper(helper);
		FreeNative(helper);
		return sku;
	}

	internal static unsafe long GetTimebombFromActCode(std.StdString* actcode)
	{
		return TimebombFromActCode(NativeStringText(actcode, 1));
	}

	// ios_base::setf(flags, mask): the format flags (at 16) within mask become those of flags; the old flags.
	internal static unsafe int IosBaseSetf(std.ios_base* self, int flags, int mask)
	{
		int old = *(int*)((byte*)self + 16);
		*(int*)((byte*)self + 16) = (old & ~mask) | (flags & mask);
		return old;
	}

	// DosPath: default flag 0, full path 1 (260), drive 261 (3), folder 264, base 520, extension 776 (256 each).
	internal static unsafe void ClearDosPath(DosPath* path)
	{
		reset(path);
	}

	internal static unsafe void CopyPathText(sbyte* dest, uint size, sbyte* source, int count)
	{
		int n = Math.Min(count, (int)size - 1);
		for (int i = 0; i < n; i++)
		{
			dest[i] = source[i];
		}
		dest[n] = 0;
	}

	// _makepath: the full path again from its parts, each with its separator.
	internal static unsafe void BuildFullPath(DosPath* path)
	{
		string drive = new string(GetDrive(path));
		string dir = new string(GetDir(path));
		string ext = new string(GetExt(path));
		if (drive.Length != 0 && !drive.EndsWith(":"))
		{
			drive += ":";
		}
		if (dir.Length != 0 && !dir.EndsWith("\\") && !dir.EndsWith("/"))
		{
			dir += "\\";
		}
		if (ext.Length != 0 && !ext.StartsWith("."))
		{
			ext = "." + ext;
		}
		byte[] full = System.Text.Encoding.Default.GetBytes(drive + dir + new string(GetBase(path)) + ext);
		fixed (byte* text = full)
		{
			CopyPathText(GetFullPath(path), 260u, (sbyte*)text, full.Length);
		}
	}

	internal static unsafe void SetPart(DosPath* path, DosPath.Part partID, sbyte* s)
	{
		CopyPathText(getPart(path, partID), GetPartSize(path, partID), s, s == null ? 0 : (int)strlen(s));
		BuildFullPath(path);
	}

	// _splitpath: the drive up to its colon, the folder up to its last separator, the base up to the
	// last dot and the extension from it. With DEFAULT_BEHAVIOR a part that the path lacks keeps its value.
	internal static unsafe void SetFullPath(DosPath* path, sbyte* s)
	{
		if (s == null)
		{
			reset(path);
			return;
		}
		int length = (int)strlen(s);
		int start = 0;
		int[] bounds = new int[4];
		if (length >= 2 && s[1] == ':')
		{
			start = 2;
		}
		bounds[0] = start;
		int dirEnd = start;
		for (int i = start; i < length; i++)
		{
			if (s[i] == '\\' || s[i] == '/')
			{
				dirEnd = i + 1;
			}
		}
		int extStart = length;
		for (int i = length - 1; i >= dirEnd; i--)
		{
			if (s[i] == '.')
			{
				extStart = i;
				break;
			}
		}
		int[] from = { 0, start, dirEnd, extStart };
		int[] to = { start, dirEnd, extStart, length };
		bool keepMissing = GetDefaultMissingParts(path);
		for (int part = 0; part < 4; part++)
		{
			if (to[part] > from[part] || !keepMissing)
			{
				CopyPathText(getPart(path, (DosPath.Part)part), GetPartSize(path, (DosPath.Part)part), s + from[part], to[part] - from[part]);
			}
		}
		BuildFullPath(path);
	}

	// MSVC tree (map and set) internals: the container holds its head node at 0 and its size at 4;
	// a node holds left 0, parent 4, right 8, color 12, isnil 13, its value from 16.
	internal static unsafe byte* TreeBuyHeadNode(uint nodeSize)
	{
		byte* head = (byte*)AllocateElements(1u, nodeSize, true);
		*(byte**)head = head;
		*(byte**)(head + 4) = head;
		*(byte**)(head + 8) = head;
		head[12] = 1;
		head[13] = 1;
		return head;
	}

	internal static unsafe void TreeTidy(void* tree)
	{
		byte* head = *(byte**)tree;
		if (head == null)
		{
			return;
		}
		AtomMapEraseSubtree(null, *(std.AtomTreeNode**)(head + 4));
		DeallocateElements(head, 1u, 24u);
		*(byte**)tree = null;
		*(uint*)((byte*)tree + 4) = 0u;
	}

	internal static unsafe void InitTreeIterator(std.bao* it) { *(byte**)it = null; }
	internal static unsafe void InitTreeIterator(std.bar* it) { *(byte**)it = null; }
	internal static unsafe void InitTreeIterator(std.bau* it) { *(byte**)it = null; }
	internal static unsafe void InitTreeIterator(std.bax* it) { *(byte**)it = null; }
	internal static unsafe void InitTreeIterator(std.bba* it) { *(byte**)it = null; }
	internal static unsafe void InitTreeIterator(std.bbd* it) { *(byte**)it = null; }
	internal static unsafe void InitTreeIterator(std.bbg* it) { *(byte**)it = null; }
	internal static unsafe void InitTreeIterator(std.bbj* it) { *(byte**)it = null; }
	internal static unsafe void InitTreeIterator(std.bbm* it) { *(byte**)it = null; }

	internal static unsafe void DestroyTree(std.aqu* tree) { TreeTidy(tree); }
	internal static unsafe void DestroyTree(std.aqx* tree) { TreeTidy(tree); }
	internal static unsafe void DestroyTree(std.ara* tree) { TreeTidy(tree); }
	internal static unsafe void DestroyTree(std.ard* tree) { TreeTidy(tree); }
	internal static unsafe void DestroyTree(std.arh* tree) { TreeTidy(tree); }
	internal static unsafe void DestroyTree(std.ark* tree) { TreeTidy(tree); }
	internal static unsafe void DestroyTree(std.arn* tree) { TreeTidy(tree); }
	internal static unsafe void DestroyTree(std.arq* tree) { TreeTidy(tree); }
	internal static unsafe void DestroyTree(std.art* tree) { TreeTidy(tree); }

	internal static unsafe std.aqw* TreeBuyHeadNode(std.axm* tree) { return (std.aqw*)TreeBuyHeadNode(24u); }
	internal static unsafe std.aqx* TreeBuyHeadNode(std.axn* tree) { return (std.aqx*)TreeBuyHeadNode(24u); }
	internal static unsafe std.ara* TreeBuyHeadNode(std.axo* tree) { return (std.ara*)TreeBuyHeadNode(24u); }
	internal static unsafe std.ard* TreeBuyHeadNode(std.axp* tree) { return (std.ard*)TreeBuyHeadNode(24u); }
	internal static unsafe std.ah* TreeBuyHeadNode(std.axq* tree) { return (std.ah*)TreeBuyHeadNode(24u); }
	internal static unsafe std.ai* TreeBuyHeadNode(std.axr* tree) { return (std.ai*)TreeBuyHeadNode(24u); }
	internal static unsafe std.al* TreeBuyHeadNode(std.axs* tree) { return (std.al*)TreeBuyHeadNode(24u); }
	internal static unsafe std.am* TreeBuyHeadNode(std.axt* tree) { return (std.am*)TreeBuyHeadNode(24u); }
	internal static unsafe std.an* TreeBuyHeadNode(std.axu* tree) { return (std.an*)TreeBuyHeadNode(24u); }

	// The map keyed by Atom* (nodes of 24 bytes).
	internal static unsafe std.AtomTreeAlloc* TreeBuyHeadNode(std.AtomTreeAlloc* tree) { return (std.AtomTreeAlloc*)TreeBuyHeadNode(24u); }

	// _Lbound: the first node whose key is not less than the key, else the head.
	internal static unsafe std.AtomTreeNode* AtomTreeLowerBoundNode(std.AtomTree* tree, Atom** _Keyval)
	{
		std.AtomTreeNode* head = *(std.AtomTreeNode**)tree;
		std.AtomTreeNode* result = head;
		std.AtomTreeNode* node = *(std.AtomTreeNode**)((byte*)head + 4);
		while (*((byte*)node + 13) == 0)
		{
			if (AtomPointerLess(null, AtomMapNodeKey(tree, node), _Keyval))
			{
				node = *(std.AtomTreeNode**)((byte*)node + 8);
			}
			else
			{
				result = node;
				node = *(std.AtomTreeNode**)node;
			}
		}
		return result;
	}

	// _Eqrange: the lower and the upper bound of the key.
	internal static unsafe void AtomTreeEqualRangeNodes(std.AtomTree* tree, std.AtomMapIteratorPair* result, Atom** _Keyval)
	{
		std.AtomTreeNode* head = *(std.AtomTreeNode**)tree;
		std.AtomTreeNode* upper = head;
		std.AtomTreeNode* node = *(std.AtomTreeNode**)((byte*)head + 4);
		while (*((byte*)node + 13) == 0)
		{
			if (AtomPointerLess(null, _Keyval, AtomMapNodeKey(tree, node)))
			{
				upper = node;
				node = *(std.AtomTreeNode**)node;
			}
			else
			{
				node = *(std.AtomTreeNode**)((byte*)node + 8);
			}
		}
		*(std.AtomTreeNode**)result = AtomTreeLowerBoundNode(tree, _Keyval);
		*(std.AtomTreeNode**)((byte*)result + 4) = upper;
	}

	// MSVC list internals: the list holds its head node at 0 and its size at 4; a node holds next 0, prev 4, its value from 8.
	internal static unsafe byte* ListBuyHeadNode(uint nodeSize)
	{
		byte* head = (byte*)AllocateElements(1u, nodeSize, true);
		*(byte**)head = head;
		*(byte**)(head + 4) = head;
		return head;
	}

	internal static unsafe void ListTidy(void* list, uint nodeSize)
	{
		byte* head = *(byte**)list;
		if (head == null)
		{
			return;
		}
		byte* node = *(byte**)head;
		while (node != head)
		{
			byte* next = *(byte**)node;
			DeallocateElements(node, 1u, nodeSize);
			node = next;
		}
		DeallocateElements(head, 1u, nodeSize);
		*(byte**)list = null;
		*(uint*)((byte*)list + 4) = 0u;
	}

	internal static unsafe std.ahw* icm(std.aac* list) { return (std.ahw*)ListBuyHeadNode(20u); }
	internal static unsafe std.amk* hre(std.adc* list) { return (std.amk*)ListBuyHeadNode(44u); }
	internal static unsafe std.ado* hro(std.adr* list) { return (std.ado*)ListBuyHeadNode(64u); }
	internal static unsafe std.anf* hsc(std.adt* list) { return (std.anf*)ListBuyHeadNode(24u); }

	internal static unsafe void fqg(std.tn* list) { ListTidy(list, 24u); }
	internal static unsafe void fqa(std.th* list) { ListTidy(list, 64u); }
	internal static unsafe void fpp(std.st* list) { ListTidy(list, 44u); }

	// MSVC vector internals: first 0, last 4, end 8.
	internal static unsafe void VectorTidy(void* vector)
	{
		byte** slots = (byte**)vector;
		if (slots[0] != null)
		{
			DeallocateElements(slots[0], (uint)(slots[2] - slots[0]), 1u);
		}
		slots[0] = null;
		slots[1] = null;
		slots[2] = null;
	}

	internal static unsafe void DestroyVector(std.ValenceVector* vector) { VectorTidy(vector); }
	internal static unsafe void DestroyVector(std.GridDataVector* vector) { VectorTidy(vector); }
	internal static unsafe void DestroyVector(std.rz* vector) { VectorTidy(vector); }
	internal static unsafe void DestroyVector(std.ug* vector) { VectorTidy(vector); }
	internal static unsafe void DestroyVector(std.CDXColorVector* vector) { VectorTidy(vector); }

	// _Uninitialized_fill_n over unsigned ints.
	internal static unsafe uint* UninitializedFillUInts(uint* _First, uint _Count, uint* _Val, std.UIntAllocator* _Al, std.ey tag)
	{
		for (; _Count != 0u; _Count--)
		{
			*_First++ = *_Val;
		}
		return _First;
	}

	// The colors of a CDXColorTable: a vector of 6-byte CDXColors (red, green, blue, 16 bits each).
	internal static unsafe void ColorVectorPushBack(std.CDXColorVector* colors, CDXColor* color)
	{
		byte** slots = (byte**)colors;
		ushort* value = stackalloc ushort[3];
		memcpy(value, color, 6u);
		if (slots[1] == slots[2])
		{
			uint size = (uint)((slots[1] - slots[0]) / 6);
			uint capacity = (uint)((slots[2] - slots[0]) / 6);
			uint grown = Math.Max(capacity + capacity / 2u, size + 1u);
			byte* first = (byte*)AllocateElements(grown, 6u, true);
			memcpy(first, slots[0], size * 6u);
			VectorTidy(colors);
			slots[0] = first;
			slots[1] = first + size * 6u;
			slots[2] = first + grown * 6u;
		}
		memcpy(slots[1], value, 6u);
		slots[1] += 6;
	}

	internal static unsafe std.CDXColorVector* AssignColorVector(std.CDXColorVector* self, std.CDXColorVector* source)
	{
		if (self == source)
		{
			return self;
		}
		byte** slots = (byte**)self;
		byte** from = (byte**)source;
		uint bytes = (uint)(from[1] - from[0]);
		if ((uint)(slots[2] - slots[0]) < bytes)
		{
			VectorTidy(self);
			slots[0] = (byte*)AllocateElements(bytes / 6u, 6u, true);
			slots[2] = slots[0] + bytes;
		}
		memmove(slots[0], from[0], bytes);
		slots[1] = slots[0] + bytes;
		return self;
	}

	// The index of a color in the table, or -1: the same color, else with getNearestMatch the
	// nearest; with skipFirstTwo the table's first two (black and white) are not looked at.
	internal static unsafe int ColorTableFindColor(CDXColorTable* self, CDXColor* color, [MarshalAs(UnmanagedType.U1)] bool getNearestMatch, [MarshalAs(UnmanagedType.U1)] bool skipFirstTwo)
	{
		ushort* wanted = (ushort*)color;
		int nearest = -1;
		long nearestDistance = long.MaxValue;
		for (int i = skipFirstTwo ? 2 : 0; i < ColorTableNumColors(self); i++)
		{
			ushort* entry = (ushort*)ColorTableGetColor(self, i);
			long distance = 0;
			for (int c = 0; c < 3; c++)
			{
				long d = entry[c] - wanted[c];
				distance += d * d;
			}
			if (distance == 0)
			{
				return i;
			}
			if (getNearestMatch && distance < nearestDistance)
			{
				nearest = i;
				nearestDistance = distance;
			}
		}
		return nearest;
	}

	// A CDXObject's attributes: a map of CDXTag (16 bits, at 16 in a node) to its attribute.
	internal static unsafe ushort DatumIdToTag(CDXObject* self, CDXDatumID id)
	{
		return (ushort)id;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AttributesContainTag(int attributes, ushort tag)
	{
		byte* head = *(byte**)attributes;
		byte* node = *(byte**)(head + 4);
		while (node[13] == 0)
		{
			ushort key = *(ushort*)(node + 16);
			if (key == tag)
			{
				return true;
			}
			node = key < tag ? *(byte**)(node + 8) : *(byte**)node;
		}
		return false;
	}

	// The display properties changed: their changed flag (at 40) is set for the model to redraw.
	internal static unsafe void SetDisplayPropertiesChanged(ModelDisplayProperties* self)
	{
		*(byte*)((int)self + 40) = 1;
	}

	// ccObject's destructor: its vtable at 0, its reference at 4 released.
	internal static unsafe void DestroyCcObject(ccObject* self)
	{
		*(int*)((int)self + 4) = 0;
	}

	// csPeriodicTable: vtable 0, its csElements (448 bytes each, element 0 unused) 4, modified 36, read-only 37.
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PeriodicTableEquals(cs.csPeriodicTable* self, cs.csPeriodicTable* other)
	{
		byte** mine = (byte**)((int)self + 4);
		byte** theirs = (byte**)((int)other + 4);
		long bytes = mine[1] - mine[0];
		if (bytes != theirs[1] - theirs[0])
		{
			return false;
		}
		for (long i = 0; i < bytes; i++)
		{
			if (mine[0][i] != theirs[0][i])
			{
				return false;
			}
		}
		return true;
	}

	internal static unsafe void DestroyPeriodicTable(cs.csPeriodicTable* self)
	{
		VectorTidy((void*)((int)self + 4));
	}

	// AutoString: a pointer to a heap std::string at 0, or null for no text. length -1: up to the terminator.
	internal static unsafe void SetAutoStringText(AutoString* self, sbyte* text, int length)
	{
		std.StdString* str = *(std.StdString**)self;
		if (text == null)
		{
			if (str != null)
			{
				NativeStringDestroy(str, 1);
				FreeNative(str);
				*(std.StdString**)self = null;
			}
			return;
		}
		if (str == null)
		{
			str = (std.StdString*)AllocateNative(24u);
			NativeStringInit(str, 1);
			*(std.StdString**)self = str;
		}
		NativeStringAssign(str, text, length < 0 ? strlen(text) : (uint)length, 1);
	}
}
