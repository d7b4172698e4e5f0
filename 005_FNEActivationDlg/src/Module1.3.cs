using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using Microsoft.Win32;

internal unsafe partial class Module1
{
    // npos of std::string and std::wstring, and the initial conversion state of a stream position.
    internal static uint ya = uint.MaxValue;
    internal static uint yb = uint.MaxValue;
    internal static int xz = 0;

    // The activation cache (set, product, level, version), the legacy-activation override and the writeable registry branch.
    internal static bool aqa;
    internal static ProdCode aqb;
    internal static LevCode aqc;
    internal static OfficeVer aqd;
    internal static bool yf;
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

    internal static void bss(sbyte* ptr)
    {
        FreeNative(ptr);
    }

    internal static ProdCode ayh(ProgInfo* d)
    {
        return *(ProdCode*)((byte*)d + 12);
    }

    internal static LevCode ayj(ProgInfo* d)
    {
        return *(LevCode*)((byte*)d + 16);
    }

    internal static OfficeVer ayl(ProgInfo* d)
    {
        return *(OfficeVer*)((byte*)d + 20);
    }

    // std::string (28 bytes: characters or their pointer at 0, size 16, capacity 20, allocator 24)
    internal static sbyte* awg(std.ak* d)
    {
        return (sbyte*)NativeStringData(d, 1);
    }

    internal static sbyte* bve(std.ak* d)
    {
        return awg(d);
    }

    internal static sbyte* avu(std.ak* d)
    {
        return awg(d);
    }

    internal static uint avv(std.ak* d)
    {
        return *(uint*)((byte*)d + 16);
    }

    internal static bool bbm(std.ak* d)
    {
        return avv(d) == 0u;
    }

    internal static uint aur(sbyte* ptr)
    {
        uint length = 0u;
        while (ptr[length] != 0)
        {
            length++;
        }
        return length;
    }

    internal static sbyte* aus(sbyte* dest, sbyte* src, uint count)
    {
        Buffer.MemoryCopy(src, dest, count, count);
        return dest;
    }

    internal static sbyte* aut(sbyte* dest, sbyte* src, uint count)
    {
        NativeMove(dest, src, count);
        return dest;
    }

    internal static void awu(std.ak* d, uint newSize)
    {
        NativeStringSetSize(d, newSize, 1);
    }

    internal static bool awv(std.ak* d, uint newSize, bool trim)
    {
        if (ya - 1u < newSize)
        {
            axh(d);
        }
        if (*(uint*)((byte*)d + 20) < newSize)
        {
            NativeStringReserve(d, newSize, 1);
        }
        else if (trim && newSize < 16u)
        {
            awu(d, Math.Min(newSize, avv(d)));
            NativeStringShrink(d, 1);
        }
        else if (newSize == 0u)
        {
            awu(d, 0u);
        }
        return 0u < newSize;
    }

    internal static void aww(std.ak* d)
    {
        throw new ArgumentOutOfRangeException("invalid string position");
    }

    internal static void axh(std.ak* d)
    {
        throw new InvalidOperationException("string too long");
    }

    internal static std.ak* awq(std.ak* d, std.ak* right)
    {
        if (d != right)
        {
            NativeStringAssign(d, bve(right), avv(right), 1);
        }
        return d;
    }

    internal static std.ak* awr(std.ak* d, uint count, sbyte ch)
    {
        for (uint i = 0u; i < count; i++)
        {
            NativeStringReplace(d, avv(d), 0u, &ch, 1u, 1);
        }
        return d;
    }

    internal static std.ak* bfb(std.ak* d, uint off, sbyte* ptr, uint count)
    {
        NativeStringReplace(d, off, 0u, ptr, count, 1);
        return d;
    }

    internal static std.ak* bli(std.ak* d, uint off, uint n0, sbyte* ptr, uint count)
    {
        NativeStringReplace(d, off, n0, ptr, count, 1);
        return d;
    }

    internal static int bbp(std.ak* left, std.ak* right)
    {
        return NativeCompare((byte*)bve(left), avv(left), (byte*)bve(right), avv(right));
    }

    internal static int bbp(std.ak* left, sbyte* right)
    {
        return NativeCompare((byte*)bve(left), avv(left), (byte*)right, aur(right));
    }

    internal static uint bbn(std.ak* d, sbyte* ptr, uint off, uint count)
    {
        return NativeFind((byte*)bve(d), avv(d), off, (byte*)ptr, count);
    }

    // std::wstring (28 bytes, 8 characters in place)
    internal static char* bvf(std.bx* d)
    {
        return (char*)NativeStringData(d, 2);
    }

    internal static char* awm(std.bx* d)
    {
        return bvf(d);
    }

    internal static std.bx* awk(std.bx* d, std.bx* right, uint off, uint count)
    {
        uint size = *(uint*)((byte*)right + 16);
        if (size < off)
        {
            throw new ArgumentOutOfRangeException("invalid string position");
        }
        count = Math.Min(count, size - off);
        if (d == right)
        {
            NativeStringReplace(d, off + count, size, bvf(d), 0u, 2);
            NativeStringReplace(d, 0u, off, bvf(d), 0u, 2);
        }
        else
        {
            NativeStringAssign(d, bvf(right) + off, count, 2);
        }
        return d;
    }

    internal static void awp(std.db* dest, std.db* src)
    {
    }

    // std::basic_stringbuf: its streambuf's get area at 4 (first), 8 (next), 12 (end) and put area at 16, 20, 24; the allocator at 68.
    internal static sbyte* bth(std.ce* d)
    {
        return *(sbyte**)((byte*)d + 4);
    }

    internal static sbyte* bti(std.ce* d)
    {
        return *(sbyte**)((byte*)d + 8);
    }

    internal static sbyte* btl(std.ce* d)
    {
        return *(sbyte**)((byte*)d + 12);
    }

    internal static sbyte* btk(std.ce* d)
    {
        return *(sbyte**)((byte*)d + 20);
    }

    internal static sbyte* bto(std.ce* d)
    {
        return *(sbyte**)((byte*)d + 24);
    }

    internal static void btn(std.ce* d, sbyte* first, sbyte* next, sbyte* last)
    {
        *(sbyte**)((byte*)d + 4) = first;
        *(sbyte**)((byte*)d + 8) = next;
        *(sbyte**)((byte*)d + 12) = last;
    }

    internal static void btq(std.ce* d, sbyte* first, sbyte* next, sbyte* last)
    {
        *(sbyte**)((byte*)d + 16) = first;
        *(sbyte**)((byte*)d + 20) = next;
        *(sbyte**)((byte*)d + 24) = last;
    }

    internal static void btq(std.ce* d, sbyte* first, sbyte* last)
    {
        btq(d, first, first, last);
    }

    internal static sbyte* axl(std.cz* d, uint count)
    {
        return (sbyte*)AllocateNative(count);
    }

    internal static void awx(std.cz* d, sbyte* ptr, uint count)
    {
        FreeNative(ptr);
    }

    // The vector of 96-byte FNELicense records: first 0, last 4, end 8, allocator 12.
    internal static uint bbw(std.ht* d)
    {
        return (uint)((*(int*)((byte*)d + 4) - *(int*)d) / 96);
    }

    internal static void bdl(std.ht* d)
    {
        bdm(d, *(FNELicense**)d, *(FNELicense**)((byte*)d + 4));
        *(int*)((byte*)d + 4) = *(int*)d;
    }

    internal static void beh(std.ht* d)
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static void bec(std.ht* d, uint capacity)
    {
        NativeRecordsReallocate((byte**)d, capacity, 96, 96, 28);
    }

    internal static FNELicense* bfa(uint count, FNELicense* hint)
    {
        return (FNELicense*)AllocateNative(count * 96u);
    }

    internal static void bft(FNELicense* d)
    {
        NativeLicenseDestroy((byte*)d, 28);
    }

    internal static void bfl(FNELicense* dest, FNELicense* src)
    {
        NativeLicenseCopy((byte*)dest, (byte*)src, 28, 96, false);
    }

    internal static void bir(FNELicense* ptr, FNELicense* val)
    {
        NativeLicenseCopy((byte*)ptr, (byte*)val, 28, 96, true);
    }

    internal static void bfe(std.hv* alval, FNELicense* dest, FNELicense* src)
    {
        bir(dest, src);
    }

    internal static void bkv(std.hv* alval, FNELicense* dest, FNELicense* src)
    {
        bir(dest, src);
    }

    internal static FNELicense* bkw(FNELicense* first, FNELicense* last, FNELicense* dest, std.hv* al, std._Nonscalar_ptr_iterator_tag category)
    {
        for (; first != last; first = (FNELicense*)((byte*)first + 96))
        {
            bfe(al, dest, first);
            dest = (FNELicense*)((byte*)dest + 96);
        }
        return dest;
    }

    internal static FNELicense* bfp(FNELicense* first, FNELicense* last, FNELicense* dest, std.hv* al, FNELicense* hint, std._Nonscalar_ptr_iterator_tag category)
    {
        return bkw(first, last, dest, al, category);
    }

    internal static FNELicense* bim(std.hq first, std.hq last, FNELicense* ptr, std.hv* al)
    {
        return bkw(bby(&first), bby(&last), ptr, al, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static void bct(std.hv* dest, std.hv* src)
    {
    }

    internal static FNELicense* bby(std.hq* d)
    {
        return *(FNELicense**)d;
    }

    internal static void bbz(std.hq* d)
    {
        *(FNELicense**)d = (FNELicense*)((byte*)*(FNELicense**)d + 96);
    }

    internal static std.hq* bcu(std.hq* d, FNELicense* parg, std._Container_base0* pvector)
    {
        *(FNELicense**)d = parg;
        ayf((std._Iterator_base0*)d, pvector);
        return d;
    }

    internal static void bsu(std._Container_base0* d)
    {
    }

    internal static void ayf(std._Iterator_base0* d, void* container)
    {
    }

    // Whether the licences hold one equal to feature (by name and vendor), or one of that feature name.
    internal static bool bhz(std.ht* licenses, FNELicense* feature)
    {
        for (FNELicense* it = *(FNELicense**)licenses; it != *(FNELicense**)((byte*)licenses + 4); it = (FNELicense*)((byte*)it + 96))
        {
            if (bhe(it, feature))
            {
                return true;
            }
        }
        return false;
    }

    internal static bool bia(std.ht* licenses, std.ak* featureName)
    {
        for (FNELicense* it = *(FNELicense**)licenses; it != *(FNELicense**)((byte*)licenses + 4); it = (FNELicense*)((byte*)it + 96))
        {
            if (bem((std.ak*)it, featureName))
            {
                return true;
            }
        }
        return false;
    }

    // The vector of 112-byte SKU_FNELicense records (a 16-byte head, then the FNELicense).
    internal static void bmg(std.kd* d)
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static void bma(std.kd* d, uint capacity)
    {
        NativeRecordsReallocate((byte**)d, capacity, 112, 96, 28);
    }

    internal static SKU_FNELicense* bmr(uint count, SKU_FNELicense* hint)
    {
        return (SKU_FNELicense*)AllocateNative(count * 112u);
    }

    internal static void bmy(SKU_FNELicense* ptr, SKU_FNELicense* val)
    {
        NativeRecordCopy((byte*)ptr, (byte*)val, 112, 96, 28);
    }

    internal static void bmu(std.kg* alval, SKU_FNELicense* dest, SKU_FNELicense* src)
    {
        bmy(dest, src);
    }

    internal static void bvr(std.kg* alval, SKU_FNELicense* dest, SKU_FNELicense* src)
    {
        bmy(dest, src);
    }

    internal static SKU_FNELicense* bnb(SKU_FNELicense* first, SKU_FNELicense* last, SKU_FNELicense* dest, std.kg* al, SKU_FNELicense* hint, std._Nonscalar_ptr_iterator_tag category)
    {
        for (; first != last; first = (SKU_FNELicense*)((byte*)first + 112))
        {
            bmy(dest, first);
            dest = (SKU_FNELicense*)((byte*)dest + 112);
        }
        return dest;
    }

    // The std::deque<unsigned char> of a BitQueue: proxy 0, map 4, map size 8, offset 12, size 16; blocks of 16.
    internal static void bnt(std.kp* d)
    {
        std._Container_proxy* proxy = InitContainerProxy(AllocateProxy(null, 1u));
        *(std.kp**)proxy = d;
        *(std._Container_proxy**)d = proxy;
        *(int*)((byte*)d + 4) = 0;
        *(int*)((byte*)d + 8) = 0;
        *(int*)((byte*)d + 12) = 0;
        *(int*)((byte*)d + 16) = 0;
    }

    internal static void bnu(std.kp* d)
    {
        byte** map = *(byte***)((byte*)d + 4);
        uint mapSize = *(uint*)((byte*)d + 8);
        for (uint block = 0u; block < mapSize; block++)
        {
            DeallocateBytes((std.kr*)((byte*)d + 20), map[block], 16u);
        }
        if (map != null)
        {
            DeallocateMap((std.kz*)((byte*)d + 21), map, mapSize);
        }
        DeallocateProxy(null, *(std._Container_proxy**)d, 1u);
        *(int*)d = 0;
    }

    internal static void bno(BitQueue* queue, byte val)
    {
        std.kp* d = (std.kp*)queue;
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
            map[block] = AllocateBytes((std.kr*)((byte*)d + 20), 16u);
        }
        ConstructByte((std.kr*)((byte*)d + 20), map[block] + newOffset % 16u, &val);
        *(uint*)((byte*)d + 16) = size + 1u;
    }

    internal static byte* bnw(std.kp* d)
    {
        int* iterator = stackalloc int[3];
        InitBitDequeIterator((std.kv*)iterator, *(uint*)((byte*)d + 12), (std._Container_base12*)d);
        return DereferenceBitDequeIterator((std.kv*)iterator);
    }

    internal static void bnx(std.kp* d)
    {
        uint* offset = (uint*)((byte*)d + 12);
        uint* size = (uint*)((byte*)d + 16);
        *offset = *(uint*)((byte*)d + 8) * 16u <= *offset + 1u ? 0u : *offset + 1u;
        *size = *size - 1u;
        if (*size == 0u)
        {
            *offset = 0u;
        }
    }

    internal static void bol(std.kp* d)
    {
        throw new InvalidOperationException("deque<T> too long");
    }

    // A deque iterator: proxy 0, next iterator 4, offset 8.
    internal static void bou(std.kw* d, uint off, std._Container_base12* pdeque)
    {
        InitIteratorBase((std._Iterator_base12*)d);
        *(uint*)((byte*)d + 8) = off;
        aux((std._Iterator_base12*)d, pdeque);
    }

    internal static void aux(std._Iterator_base12* d, std._Container_base12* container)
    {
        *(std._Container_proxy**)d = container == null ? null : *(std._Container_proxy**)container;
    }

    internal static byte* boq(std.kw* d)
    {
        std.kp* deque = **(std.kp***)d;
        uint offset = *(uint*)((byte*)d + 8);
        uint block = offset / 16u;
        uint mapSize = *(uint*)((byte*)deque + 8);
        if (mapSize <= block)
        {
            block -= mapSize;
        }
        return (*(byte***)((byte*)deque + 4))[block] + offset % 16u;
    }

    internal static byte* bpg(uint count, byte* hint)
    {
        return (byte*)AllocateNative(count);
    }

    internal static byte** bph(uint count, byte** hint)
    {
        return (byte**)AllocateNative(count * 4u);
    }

    internal static std._Container_proxy* bpi(uint count, std._Container_proxy* hint)
    {
        return (std._Container_proxy*)AllocateNative(count * 8u);
    }

    internal static void bpj(std.kr* alval, byte* dest, byte* src)
    {
        *dest = *src;
    }

    internal static void bpk(std.kr* alval, byte* dest)
    {
        *dest = 0;
    }

    internal static byte* bpo(byte* src)
    {
        return src;
    }

    internal static void bpl(std.kz* alval, byte** dest)
    {
    }

    internal static std._Scalar_ptr_iterator_tag bpp(byte** first, byte** dest)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    internal static byte** bpr(byte** first)
    {
        return null;
    }

    internal static byte** bpq(byte** first, byte** last, byte** dest, std.kz* al, std._Scalar_ptr_iterator_tag category)
    {
        for (; first != last; first++, dest++)
        {
            *dest = *first;
        }
        return dest;
    }

    internal static void bps(byte** first, uint count, byte** val, std.kz* al, byte** hint, std._Scalar_ptr_iterator_tag category)
    {
        byte* value = val == null ? null : *val;
        for (uint i = 0u; i < count; i++)
        {
            first[i] = value;
        }
    }

    internal static void bpa(byte** first, byte** last, std.kz* al, std._Scalar_ptr_iterator_tag category)
    {
        for (; first != last; first++)
        {
            DestroyMapEntry(al, first);
        }
    }

    // Stored state: the timebomb of a code, the nag key, and the user's details.
    internal static long GetTimebombFromActCode(std.ak* actcode)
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
        key.SetValue("User Name", GetString((std.ak*)((byte*)uinfo + 28)));
        key.SetValue("Organization", GetString((std.ak*)uinfo));
        key.SetValue("Serial Number", GetString((std.ak*)((byte*)uinfo + 56)));
        key.SetValue("Email", GetString((std.ak*)((byte*)uinfo + 84)));
        key.Close();
    }

    internal static void MessagePopupMoreLessErrorLog(std.ak* inMessage, bool inSpecificErrorDetection)
    {
        string text = GetString(inMessage);
        if (inSpecificErrorDetection)
        {
            text += "\r\n\r\nThe activation log holds the details.";
        }
        bhb(text, "GalleVan Software Activation", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
    }
}
