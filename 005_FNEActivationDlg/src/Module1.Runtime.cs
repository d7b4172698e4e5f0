using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using Microsoft.Win32;

internal unsafe partial class Module1
{
    // npos of std::string and std::wstring, and the initial conversion state of a stream position.
    internal static uint StringNpos = uint.MaxValue;
    internal static uint WideStringNpos = uint.MaxValue;
    internal static int StreamPosInitialState = 0;

    // The activation cache (set, product, level, version), the legacy-activation override and the writeable registry branch.
    internal static bool cacheIsSet;
    internal static ProdCode cachedProd;
    internal static LevCode cachedLev;
    internal static OfficeVer cachedOfficeVer;
    internal static bool mBrowserSignOn;
    internal static int RegistryBranch;

    internal const string CommonDetailsKey = "SOFTWARE\\GalleVan\\Activation";

    internal static sbyte* FNE_Feature_co_profe = (sbyte*)Marshal.StringToHGlobalAnsi("co_professional");
    internal static sbyte* FNE_Feature_cd_profe = (sbyte*)Marshal.StringToHGlobalAnsi("cd_professional");
    internal static sbyte* FNE_Feature_cd_prime = (sbyte*)Marshal.StringToHGlobalAnsi("cd_prime");

    [DllImport("stubs", EntryPoint = "_mktime64", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern long _mktime64(tm* p0);

    [DllImport("stubs", EntryPoint = "_difftime64", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern double _difftime64(long p0, long p1);

    [DllImport("stubs", EntryPoint = "_mbslen", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint _mbslen(byte* p0);

    internal static void delete(void* ptr)
    {
        FreeNative(ptr);
    }

    internal static void DeleteArray(sbyte* ptr)
    {
        FreeNative(ptr);
    }

    internal static ProdCode GetProgramInfoProduct(ProgInfo* self)
    {
        return *(ProdCode*)((byte*)self + 12);
    }

    internal static LevCode GetProgramInfoLevel(ProgInfo* self)
    {
        return *(LevCode*)((byte*)self + 16);
    }

    internal static OfficeVer GetProgramInfoVersion(ProgInfo* self)
    {
        return *(OfficeVer*)((byte*)self + 20);
    }

    // std::string (28 bytes: characters or their pointer at 0, size 16, capacity 20, allocator 24)
    internal static sbyte* StringData(std.NarrowString* self)
    {
        return (sbyte*)NativeStringData(self, 1);
    }

    internal static sbyte* StringConstData(std.NarrowString* self)
    {
        return StringData(self);
    }

    internal static sbyte* StringCStr(std.NarrowString* self)
    {
        return StringData(self);
    }

    internal static uint StringSize(std.NarrowString* self)
    {
        return *(uint*)((byte*)self + 16);
    }

    internal static bool StringIsEmpty(std.NarrowString* self)
    {
        return StringSize(self) == 0u;
    }

    internal static uint TraitsLength(sbyte* ptr)
    {
        uint length = 0u;
        while (ptr[length] != 0)
        {
            length++;
        }
        return length;
    }

    internal static sbyte* TraitsCopy(sbyte* dest, sbyte* src, uint count)
    {
        Buffer.MemoryCopy(src, dest, count, count);
        return dest;
    }

    internal static sbyte* TraitsMove(sbyte* dest, sbyte* src, uint count)
    {
        NativeMove(dest, src, count);
        return dest;
    }

    internal static void StringSetSize(std.NarrowString* self, uint newSize)
    {
        NativeStringSetSize(self, newSize, 1);
    }

    internal static bool StringGrow(std.NarrowString* self, uint newSize, bool trim)
    {
        if (StringNpos - 1u < newSize)
        {
            ThrowLengthError(self);
        }
        if (*(uint*)((byte*)self + 20) < newSize)
        {
            NativeStringReserve(self, newSize, 1);
        }
        else if (trim && newSize < 16u)
        {
            StringSetSize(self, Math.Min(newSize, StringSize(self)));
            NativeStringShrink(self, 1);
        }
        else if (newSize == 0u)
        {
            StringSetSize(self, 0u);
        }
        return 0u < newSize;
    }

    internal static void ThrowOutOfRange(std.NarrowString* self)
    {
        throw new ArgumentOutOfRangeException("invalid string position");
    }

    internal static void ThrowLengthError(std.NarrowString* self)
    {
        throw new InvalidOperationException("string too long");
    }

    internal static std.NarrowString* StringAssign(std.NarrowString* self, std.NarrowString* right)
    {
        if (self != right)
        {
            NativeStringAssign(self, StringConstData(right), StringSize(right), 1);
        }
        return self;
    }

    internal static std.NarrowString* StringAppend(std.NarrowString* self, uint count, sbyte ch)
    {
        for (uint i = 0u; i < count; i++)
        {
            NativeStringReplace(self, StringSize(self), 0u, &ch, 1u, 1);
        }
        return self;
    }

    internal static std.NarrowString* StringInsert(std.NarrowString* self, uint off, sbyte* ptr, uint count)
    {
        NativeStringReplace(self, off, 0u, ptr, count, 1);
        return self;
    }

    internal static std.NarrowString* ReplaceString(std.NarrowString* self, uint off, uint n0, sbyte* ptr, uint count)
    {
        NativeStringReplace(self, off, n0, ptr, count, 1);
        return self;
    }

    internal static int StringCompare(std.NarrowString* left, std.NarrowString* right)
    {
        return NativeCompare((byte*)StringConstData(left), StringSize(left), (byte*)StringConstData(right), StringSize(right));
    }

    internal static int StringCompare(std.NarrowString* left, sbyte* right)
    {
        return NativeCompare((byte*)StringConstData(left), StringSize(left), (byte*)right, TraitsLength(right));
    }

    internal static uint FindString(std.NarrowString* self, sbyte* ptr, uint off, uint count)
    {
        return NativeFind((byte*)StringConstData(self), StringSize(self), off, (byte*)ptr, count);
    }

    // std::wstring (28 bytes, 8 characters in place)
    internal static char* WideStringData(std.WideString* self)
    {
        return (char*)NativeStringData(self, 2);
    }

    internal static char* WideStringCStr(std.WideString* self)
    {
        return WideStringData(self);
    }

    internal static std.WideString* WideStringAssign(std.WideString* self, std.WideString* right, uint off, uint count)
    {
        uint size = *(uint*)((byte*)right + 16);
        if (size < off)
        {
            throw new ArgumentOutOfRangeException("invalid string position");
        }
        count = Math.Min(count, size - off);
        if (self == right)
        {
            NativeStringReplace(self, off + count, size, WideStringData(self), 0u, 2);
            NativeStringReplace(self, 0u, off, WideStringData(self), 0u, 2);
        }
        else
        {
            NativeStringAssign(self, WideStringData(right) + off, count, 2);
        }
        return self;
    }

    internal static void InitWideStringAllocator(std.WideStringAllocator* dest, std.WideStringAllocator* src)
    {
    }

    // std::basic_stringbuf: its streambuf's get area at 4 (first), 8 (next), 12 (end) and put area at 16, 20, 24; the allocator at 68.
    internal static sbyte* StreamBufEback(std.StreamBuf* self)
    {
        return *(sbyte**)((byte*)self + 4);
    }

    internal static sbyte* StreamBufGptr(std.StreamBuf* self)
    {
        return *(sbyte**)((byte*)self + 8);
    }

    internal static sbyte* StreamBufEgptr(std.StreamBuf* self)
    {
        return *(sbyte**)((byte*)self + 12);
    }

    internal static sbyte* StreamBufPptr(std.StreamBuf* self)
    {
        return *(sbyte**)((byte*)self + 20);
    }

    internal static sbyte* StreamBufEpptr(std.StreamBuf* self)
    {
        return *(sbyte**)((byte*)self + 24);
    }

    internal static void StreamBufSetg(std.StreamBuf* self, sbyte* first, sbyte* next, sbyte* last)
    {
        *(sbyte**)((byte*)self + 4) = first;
        *(sbyte**)((byte*)self + 8) = next;
        *(sbyte**)((byte*)self + 12) = last;
    }

    internal static void StreamBufSetp(std.StreamBuf* self, sbyte* first, sbyte* next, sbyte* last)
    {
        *(sbyte**)((byte*)self + 16) = first;
        *(sbyte**)((byte*)self + 20) = next;
        *(sbyte**)((byte*)self + 24) = last;
    }

    internal static void StreamBufSetp(std.StreamBuf* self, sbyte* first, sbyte* last)
    {
        StreamBufSetp(self, first, first, last);
    }

    internal static sbyte* AllocateChars(std.CharAllocator* self, uint count)
    {
        return (sbyte*)AllocateNative(count);
    }

    internal static void DeallocateChars(std.CharAllocator* self, sbyte* ptr, uint count)
    {
        FreeNative(ptr);
    }

    // The vector of 96-byte FNELicense records: first 0, last 4, end 8, allocator 12.
    internal static uint LicenseCount(std.LicenseVector* self)
    {
        return (uint)((*(int*)((byte*)self + 4) - *(int*)self) / 96);
    }

    internal static void ClearLicenses(std.LicenseVector* self)
    {
        DestroyLicenses(self, *(FNELicense**)self, *(FNELicense**)((byte*)self + 4));
        *(int*)((byte*)self + 4) = *(int*)self;
    }

    internal static void ThrowLengthError(std.LicenseVector* self)
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static void ReallocateLicenses(std.LicenseVector* self, uint capacity)
    {
        NativeRecordsReallocate((byte**)self, capacity, 96, 96, 28);
    }

    internal static FNELicense* AllocateLicenses(uint count, FNELicense* hint)
    {
        return (FNELicense*)AllocateNative(count * 96u);
    }

    internal static void DestroyLicense(FNELicense* self)
    {
        NativeLicenseDestroy((byte*)self, 28);
    }

    internal static void AssignLicense(FNELicense* dest, FNELicense* src)
    {
        NativeLicenseCopy((byte*)dest, (byte*)src, 28, 96, false);
    }

    internal static void ConstructLicenseCopy(FNELicense* ptr, FNELicense* val)
    {
        NativeLicenseCopy((byte*)ptr, (byte*)val, 28, 96, true);
    }

    internal static void ConstructLicenseValueAt(std.LicenseAllocator* alval, FNELicense* dest, FNELicense* src)
    {
        ConstructLicenseCopy(dest, src);
    }

    internal static void ConstructLicenseAt(std.LicenseAllocator* alval, FNELicense* dest, FNELicense* src)
    {
        ConstructLicenseCopy(dest, src);
    }

    internal static FNELicense* UninitializedCopyLicenses(FNELicense* first, FNELicense* last, FNELicense* dest, std.LicenseAllocator* al, std._Nonscalar_ptr_iterator_tag category)
    {
        for (; first != last; first = (FNELicense*)((byte*)first + 96))
        {
            ConstructLicenseValueAt(al, dest, first);
            dest = (FNELicense*)((byte*)dest + 96);
        }
        return dest;
    }

    internal static FNELicense* UninitializedCopyLicenses(FNELicense* first, FNELicense* last, FNELicense* dest, std.LicenseAllocator* al, FNELicense* hint, std._Nonscalar_ptr_iterator_tag category)
    {
        return UninitializedCopyLicenses(first, last, dest, al, category);
    }

    internal static FNELicense* UninitializedCopyLicenses(std.LicenseConstIterator first, std.LicenseConstIterator last, FNELicense* ptr, std.LicenseAllocator* al)
    {
        return UninitializedCopyLicenses(DereferenceLicenseIterator(&first), DereferenceLicenseIterator(&last), ptr, al, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static void InitLicenseAllocator(std.LicenseAllocator* dest, std.LicenseAllocator* src)
    {
    }

    internal static FNELicense* DereferenceLicenseIterator(std.LicenseConstIterator* self)
    {
        return *(FNELicense**)self;
    }

    internal static void IncrementLicenseIterator(std.LicenseConstIterator* self)
    {
        *(FNELicense**)self = (FNELicense*)((byte*)*(FNELicense**)self + 96);
    }

    internal static std.LicenseConstIterator* InitLicenseConstIterator(std.LicenseConstIterator* self, FNELicense* parg, std._Container_base0* pvector)
    {
        *(FNELicense**)self = parg;
        AdoptIteratorBase((std._Iterator_base0*)self, pvector);
        return self;
    }

    internal static void OrphanAllIterators(std._Container_base0* self)
    {
    }

    internal static void AdoptIteratorBase(std._Iterator_base0* self, void* container)
    {
    }

    // Whether the licences hold one equal to feature (by name and vendor), or one of that feature name.
    internal static bool ContainsLicense(std.LicenseVector* licenses, FNELicense* feature)
    {
        for (FNELicense* it = *(FNELicense**)licenses; it != *(FNELicense**)((byte*)licenses + 4); it = (FNELicense*)((byte*)it + 96))
        {
            if (LicenseEquals(it, feature))
            {
                return true;
            }
        }
        return false;
    }

    internal static bool ContainsFeature(std.LicenseVector* licenses, std.NarrowString* featureName)
    {
        for (FNELicense* it = *(FNELicense**)licenses; it != *(FNELicense**)((byte*)licenses + 4); it = (FNELicense*)((byte*)it + 96))
        {
            if (StringEquals((std.NarrowString*)it, featureName))
            {
                return true;
            }
        }
        return false;
    }

    // The vector of 112-byte SKU_FNELicense records (a 16-byte head, then the FNELicense).
    internal static void ThrowLengthError(std.SkuVector* self)
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static void ReallocateSkus(std.SkuVector* self, uint capacity)
    {
        NativeRecordsReallocate((byte**)self, capacity, 112, 96, 28);
    }

    internal static SKU_FNELicense* AllocateSkus(uint count, SKU_FNELicense* hint)
    {
        return (SKU_FNELicense*)AllocateNative(count * 112u);
    }

    internal static void CopyConstructSku(SKU_FNELicense* ptr, SKU_FNELicense* val)
    {
        NativeRecordCopy((byte*)ptr, (byte*)val, 112, 96, 28);
    }

    internal static void ConstructSkuCopyAt(std.SkuAllocator* alval, SKU_FNELicense* dest, SKU_FNELicense* src)
    {
        CopyConstructSku(dest, src);
    }

    internal static void ConstructSkuFromAt(std.SkuAllocator* alval, SKU_FNELicense* dest, SKU_FNELicense* src)
    {
        CopyConstructSku(dest, src);
    }

    internal static SKU_FNELicense* UninitializedCopySkus(SKU_FNELicense* first, SKU_FNELicense* last, SKU_FNELicense* dest, std.SkuAllocator* al, SKU_FNELicense* hint, std._Nonscalar_ptr_iterator_tag category)
    {
        for (; first != last; first = (SKU_FNELicense*)((byte*)first + 112))
        {
            CopyConstructSku(dest, first);
            dest = (SKU_FNELicense*)((byte*)dest + 112);
        }
        return dest;
    }

    // The std::deque<unsigned char> of a BitQueue: proxy 0, map 4, map size 8, offset 12, size 16; blocks of 16.
    internal static void InitBitDeque(std.BitDeque* self)
    {
        std._Container_proxy* proxy = InitContainerProxy(AllocateProxy(null, 1u));
        *(std.BitDeque**)proxy = self;
        *(std._Container_proxy**)self = proxy;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        *(int*)((byte*)self + 12) = 0;
        *(int*)((byte*)self + 16) = 0;
    }

    internal static void DestroyBitDeque(std.BitDeque* self)
    {
        byte** map = *(byte***)((byte*)self + 4);
        uint mapSize = *(uint*)((byte*)self + 8);
        for (uint block = 0u; block < mapSize; block++)
        {
            DeallocateBytes((std.ByteAllocator*)((byte*)self + 20), map[block], 16u);
        }
        if (map != null)
        {
            DeallocateMap((std.DequeMapAllocator*)((byte*)self + 21), map, mapSize);
        }
        DeallocateProxy(null, *(std._Container_proxy**)self, 1u);
        *(int*)self = 0;
    }

    internal static void BitDequePushBack(BitQueue* queue, byte val)
    {
        std.BitDeque* d = (std.BitDeque*)queue;
        uint offset = *(uint*)((byte*)d + 12);
        uint size = *(uint*)((byte*)d + 16);
        if ((offset + size) % 16u == 0u && *(uint*)((byte*)d + 8) <= (size + 16u) / 16u)
        {
            GrowBitDequeMap(d, 1u);
            offset = *(uint*)((byte*)d + 12);
        }
        uint newOffset = offset + size;
        uint block = newOffset / 16u;
        uint mapSize = *(uint*)((byte*)d + 8);
        if (mapSize <= block)
        {
            block -= mapSize;
        }
        byte** map = *(byte***)((byte*)d + 4);
        if (map[block] == null)
        {
            map[block] = AllocateBytes((std.ByteAllocator*)((byte*)d + 20), 16u);
        }
        ConstructByte((std.ByteAllocator*)((byte*)d + 20), map[block] + newOffset % 16u, &val);
        *(uint*)((byte*)d + 16) = size + 1u;
    }

    internal static byte* BitDequeFront(std.BitDeque* self)
    {
        int* iterator = stackalloc int[3];
        InitBitDequeIterator((std.BitDequeIterator*)iterator, *(uint*)((byte*)self + 12), (std._Container_base12*)self);
        return DereferenceBitDequeIterator((std.BitDequeIterator*)iterator);
    }

    internal static void BitDequePopFront(std.BitDeque* self)
    {
        uint* offset = (uint*)((byte*)self + 12);
        uint* size = (uint*)((byte*)self + 16);
        *offset = *(uint*)((byte*)self + 8) * 16u <= *offset + 1u ? 0u : *offset + 1u;
        *size = *size - 1u;
        if (*size == 0u)
        {
            *offset = 0u;
        }
    }

    internal static void ThrowLengthError(std.BitDeque* self)
    {
        throw new InvalidOperationException("deque<T> too long");
    }

    // A deque iterator: proxy 0, next iterator 4, offset 8.
    internal static void InitBitDequeConstIterator(std.BitDequeConstIterator* self, uint off, std._Container_base12* pdeque)
    {
        InitIteratorBase((std._Iterator_base12*)self);
        *(uint*)((byte*)self + 8) = off;
        AdoptIteratorBase((std._Iterator_base12*)self, pdeque);
    }

    internal static void AdoptIteratorBase(std._Iterator_base12* self, std._Container_base12* container)
    {
        *(std._Container_proxy**)self = container == null ? null : *(std._Container_proxy**)container;
    }

    internal static byte* DereferenceBitDequeConstIterator(std.BitDequeConstIterator* self)
    {
        std.BitDeque* deque = **(std.BitDeque***)self;
        uint offset = *(uint*)((byte*)self + 8);
        uint block = offset / 16u;
        uint mapSize = *(uint*)((byte*)deque + 8);
        if (mapSize <= block)
        {
            block -= mapSize;
        }
        return (*(byte***)((byte*)deque + 4))[block] + offset % 16u;
    }

    internal static byte* AllocateBytes(uint count, byte* hint)
    {
        return (byte*)AllocateNative(count);
    }

    internal static byte** AllocateMap(uint count, byte** hint)
    {
        return (byte**)AllocateNative(count * 4u);
    }

    internal static std._Container_proxy* AllocateProxy(uint count, std._Container_proxy* hint)
    {
        return (std._Container_proxy*)AllocateNative(count * 8u);
    }

    internal static void ConstructByteAt(std.ByteAllocator* alval, byte* dest, byte* src)
    {
        *dest = *src;
    }

    internal static void ConstructByteAt(std.ByteAllocator* alval, byte* dest)
    {
        *dest = 0;
    }

    internal static byte* ForwardByte(byte* src)
    {
        return src;
    }

    internal static void DestroyMapEntryAt(std.DequeMapAllocator* alval, byte** dest)
    {
    }

    internal static std._Scalar_ptr_iterator_tag MapPointerCategory(byte** first, byte** dest)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    internal static byte** NullMapEntry(byte** first)
    {
        return null;
    }

    internal static byte** UninitCopyMap(byte** first, byte** last, byte** dest, std.DequeMapAllocator* al, std._Scalar_ptr_iterator_tag category)
    {
        for (; first != last; first++, dest++)
        {
            *dest = *first;
        }
        return dest;
    }

    internal static void UninitFillMap(byte** first, uint count, byte** val, std.DequeMapAllocator* al, byte** hint, std._Scalar_ptr_iterator_tag category)
    {
        byte* value = val == null ? null : *val;
        for (uint i = 0u; i < count; i++)
        {
            first[i] = value;
        }
    }

    internal static void DestroyMapRange(byte** first, byte** last, std.DequeMapAllocator* al, std._Scalar_ptr_iterator_tag category)
    {
        for (; first != last; first++)
        {
            DestroyMapEntry(al, first);
        }
    }

    // Stored state: the timebomb of a code, the nag key, and the user's details.
    internal static long GetTimebombFromActCode(std.NarrowString* actcode)
    {
        return TimebombFromActCode(GetString(actcode));
    }

    internal static void SaveCommonDetails(UserInfo* uinfo, int prod)
    {
        RegistryKey branch = GetWriteableRegistryBranch();
        if (branch == null || uinfo == null)
        {
            return;
        }
        RegistryKey key = branch.CreateSubKey(CommonDetailsKey + (prod == 0 ? "" : "\\" + (ProdCode)prod));
        key.SetValue("User Name", GetString((std.NarrowString*)((byte*)uinfo + 28)));
        key.SetValue("Organization", GetString((std.NarrowString*)uinfo));
        key.SetValue("Serial Number", GetString((std.NarrowString*)((byte*)uinfo + 56)));
        key.SetValue("Email", GetString((std.NarrowString*)((byte*)uinfo + 84)));
        key.Close();
    }

    internal static void MessagePopupMoreLessErrorLog(std.NarrowString* inMessage, bool inSpecificErrorDetection)
    {
        string text = GetString(inMessage);
        if (inSpecificErrorDetection)
        {
            text += "\r\n\r\nThe activation log holds the details.";
        }
        ShowTopMostMessageBox(text, "GalleVan Software Activation", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
    }
}
