using System;
using Microsoft.Win32;

internal unsafe partial class Module1
{
    internal static void SetVendor(FNELicense* d, std.ak* vendorStr)
    {
        awq((std.ak*)((byte*)d + 28), vendorStr);
    }

    internal static void SetExpired(FNELicense* d, bool* exp)
    {
        *((byte*)d + 56) = *(byte*)exp;
    }

    internal static bool GetActivatedFlag(FNEActivation* d)
    {
        return *((byte*)d + 4) != 0;
    }

    internal static std.ht* AssignLicenses(std.ht* d, std.ht* right)
    {
        if (d != right)
        {
            FNELicense** myFirst = (FNELicense**)d;
            FNELicense** myLast = (FNELicense**)((byte*)d + 4);
            FNELicense** myEnd = (FNELicense**)((byte*)d + 8);
            FNELicense** rightFirst = (FNELicense**)right;
            FNELicense** rightLast = (FNELicense**)((byte*)right + 4);

            bsu((std._Container_base0*)d);
            if (bbw(right) == 0u)
            {
                bdl(d);
            }
            else if (bbw(right) <= bbw(d))
            {
                FNELicense* newLast = CopyLicenses(*rightFirst, *rightLast, *myFirst);
                bdm(d, newLast, *myLast);
                *myLast = (FNELicense*)((byte*)*myFirst + bbw(right) * 96u);
            }
            else if (bbw(right) <= bed(d))
            {
                FNELicense* mid = (FNELicense*)((byte*)*rightFirst + bbw(d) * 96u);
                CopyLicenses(*rightFirst, mid, *myFirst);
                *myLast = UninitCopyLicenses(d, mid, *rightLast, *myLast);
            }
            else
            {
                if (*myFirst != null)
                {
                    bdm(d, *myFirst, *myLast);
                    bdn((std.hv*)((byte*)d + 12), *myFirst, (uint)(((byte*)*myEnd - (byte*)*myFirst) / 96));
                }
                if (bik(d, bbw(right)))
                {
                    *myLast = UninitCopyLicenses(d, *rightFirst, *rightLast, *myFirst);
                }
            }
        }
        return d;
    }

    internal static void PushBackLicense(std.ht* d, FNELicense* val)
    {
        FNELicense** myFirst = (FNELicense**)d;
        FNELicense** myLast = (FNELicense**)((byte*)d + 4);
        FNELicense** myEnd = (FNELicense**)((byte*)d + 8);

        if (bdy(d, AddressOfLicense(val)))
        {
            uint index = (uint)(((byte*)AddressOfLicense(val) - (byte*)*myFirst) / 96);
            if (*myLast == *myEnd)
            {
                bdz(d, 1u);
            }
            bea(d, *myLast, *myLast);
            ConstructLicense((std.hv*)((byte*)d + 12), *myLast, (FNELicense*)((byte*)*myFirst + index * 96u));
            *myLast = (FNELicense*)((byte*)*myLast + 96);
        }
        else
        {
            if (*myLast == *myEnd)
            {
                bdz(d, 1u);
            }
            bea(d, *myLast, *myLast);
            bip((std.hv*)((byte*)d + 12), *myLast, val);
            *myLast = (FNELicense*)((byte*)*myLast + 96);
        }
    }

    internal static bool StringEquals(sbyte* left, std.ak* right)
    {
        return bbp(right, left) == 0;
    }

    internal static FNELicense* CopyLicenses(FNELicense* first, FNELicense* last, FNELicense* dest)
    {
        std._Nonscalar_ptr_iterator_tag category = bfj(first, dest);
        return CopyLicenses(first, last, dest, category);
    }

    internal static FNELicense* UninitCopyLicenses(std.ht* d, FNELicense* first, FNELicense* last, FNELicense* ptr)
    {
        return UninitializedCopyLicenses(first, last, ptr, (std.hv*)((byte*)d + 12));
    }

    internal static FNELicense* AddressOfLicense(FNELicense* val)
    {
        return val;
    }

    internal static void ConstructLicense(std.hv* alval, FNELicense* dest, FNELicense* src)
    {
        bkv(alval, dest, ForwardLicense(src));
    }

    internal static FNELicense* CopyLicenses(FNELicense* first, FNELicense* last, FNELicense* dest, std._Nonscalar_ptr_iterator_tag category)
    {
        for (; first != last; first = (FNELicense*)((byte*)first + 96))
        {
            bfl(dest, first);
            dest = (FNELicense*)((byte*)dest + 96);
        }
        return dest;
    }

    internal static FNELicense* UninitializedCopyLicenses(FNELicense* first, FNELicense* last, FNELicense* dest, std.hv* al)
    {
        std._Nonscalar_ptr_iterator_tag category = bfj(first, dest);
        return bkw(first, last, dest, al, category);
    }

    internal static FNELicense* ForwardLicense(FNELicense* arg)
    {
        return arg;
    }

    internal static void SetKey(ActivationRegEntry* d, std.ak* ac)
    {
        awq((std.ak*)((byte*)d + 28), ac);
    }

    internal static void SetDialogState(ActivationRegEntry* d, bool hadExpiredLicense, bool isTrial, long tb)
    {
        *(sbyte*)((byte*)d + 176) = 1;
        *(bool*)((byte*)d + 178) = hadExpiredLicense;
        *(bool*)((byte*)d + 177) = isTrial;
        *(long*)((byte*)d + 184) = tb;
    }

    internal static void SetLaunchTime(ActivationRegEntry* d, long nt)
    {
        *(long*)((byte*)d + 168) = nt;
    }

    internal static void SetName(ActivationRegEntry* d, std.ak* s)
    {
        awq((std.ak*)d, s);
    }

    internal static bool IsValidatedBy(double verToBeChecked, double potentialParentVer)
    {
        if (verToBeChecked - 0.01 <= potentialParentVer)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    internal static bool TimeToNagAgain(long nagtime)
    {
        DateTime dt = new DateTime(0).AddTicks(nagtime);
        DateTime nag = dt.AddDays(2);
        if (DateTime.Now > nag)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    internal static void ActCodeEncrypt(byte* aIn, byte* aOut, int numBytes)
    {
        int i,
            j;

        for (i = 0; i < numBytes; i++)
        {
            aOut[i] = 255;                //0xff the seed for the xor

            for (j = 0; j < numBytes; j++)
            {
                if (i != j)
                {
                    aOut[i] = (byte)(aOut[i] ^ aIn[j]);
                }
            }
        }
    }

    internal static int GetTimebombStatusFromActCode(std.ak* actcode)
    {
        long eval = GetTimebombFromActCode(actcode);
        return GetTimebombStatus(eval);
    }

    internal static void BAResetCache()
    {
        aqa = false;
    }

    internal static bool BAIsCacheSet()
    {
        return aqa;
    }

    internal static bool BACheckProductLicensed(ProgInfo* whatToActivate, bool overrideToUseLegacy)
    {
        if (!aqa || yf && overrideToUseLegacy)
        {
            return false;
        }

        OfficeVer ver = ayl(whatToActivate);
        LevCode lev = ayj(whatToActivate);
        ProdCode prod = ayh(whatToActivate);

        return aqd == ver && aqc == lev && aqb == prod;
    }

    internal static void DestroySkuLicense(SKU_FNELicense* d)
    {
        bft((FNELicense*)((byte*)d + 16));
    }

    internal static int GetLaunchCountValue(ProdCode prod, LevCode level, OfficeVer ver)
    {

        RegistryKey regKey = null;
        object retrievedVal = null;


        string clsidRegistryKey = CreateSecurityKeyString(prod, ver, level);

        regKey = null;
        retrievedVal = null;
        if (GetWriteableRegistryBranch() == Registry.CurrentUser)
        {
            regKey = OpenSubkeyReadonly(@"HKCU\" + clsidRegistryKey);
            if (regKey != null)
            {
                retrievedVal = regKey.GetValue("Launch Count");
                if (retrievedVal == null)
                {
                    regKey.Close();
                    regKey = null;
                }

            }

        }

        if (regKey == null)
        {
            regKey = OpenSubkeyReadonly(clsidRegistryKey);
            if (regKey == null)
            {
                return -1;
            }

            retrievedVal = regKey.GetValue("Launch Count");
            if (retrievedVal == null)
            {
                regKey.Close();
                return -1;
            }
        }

        long actualVal = Convert.ToInt64(retrievedVal);

        regKey.Close();

        return DecryptLaunchCount(actualVal, prod, level, ver);
    }

    internal static std.ak* ReplaceString(std.ak* d, uint off, uint n0, sbyte* ptr)
    {
        return bli(d, off, n0, ptr, aur(ptr));
    }

    internal static uint FindString(std.ak* d, std.ak* right, uint off)
    {
        return bbn(d, bve(right), off, avv(right));
    }

    internal static std.ke* BeginSkus(std.kd* d, std.ke* result)
    {
        InitSkuIterator(result, *(SKU_FNELicense**)d, (std._Container_base0*)d);
        return result;
    }

    internal static std.ke* EndSkus(std.kd* d, std.ke* result)
    {
        InitSkuIterator(result, *(SKU_FNELicense**)((byte*)d + 4), (std._Container_base0*)d);
        return result;
    }

    internal static void PushBackSku(std.kd* d, SKU_FNELicense* val)
    {
        SKU_FNELicense** myFirst = (SKU_FNELicense**)d;
        SKU_FNELicense** myLast = (SKU_FNELicense**)((byte*)d + 4);
        SKU_FNELicense** myEnd = (SKU_FNELicense**)((byte*)d + 8);

        if (IsInsideSkus(d, AddressOfSku(val)))
        {
            uint index = (uint)(((byte*)AddressOfSku(val) - (byte*)*myFirst) / 112);
            if (*myLast == *myEnd)
            {
                ReserveSkus(d, 1u);
            }
            OrphanSkuRange(d, *myLast, *myLast);
            ConstructSkuCopy((std.kg*)((byte*)d + 12), *myLast, (SKU_FNELicense*)((byte*)*myFirst + index * 112u));
            *myLast = (SKU_FNELicense*)((byte*)*myLast + 112);
        }
        else
        {
            if (*myLast == *myEnd)
            {
                ReserveSkus(d, 1u);
            }
            OrphanSkuRange(d, *myLast, *myLast);
            ConstructSku((std.kg*)((byte*)d + 12), *myLast, val);
            *myLast = (SKU_FNELicense*)((byte*)*myLast + 112);
        }
    }

    internal static SKU_FNELicense* DereferenceSkuIterator(std.kf* d)
    {
        return *(SKU_FNELicense**)d;
    }

    internal static bool SkuIteratorsDiffer(std.kf* d, std.kf* right)
    {
        return !SkuIteratorsEqual(d, right);
    }

    internal static bool IsInsideSkus(std.kd* d, SKU_FNELicense* ptr)
    {
        SKU_FNELicense* first = *(SKU_FNELicense**)d;
        SKU_FNELicense* last = *(SKU_FNELicense**)((byte*)d + 4);
        return ptr < last && first <= ptr;
    }

    internal static void ReserveSkus(std.kd* d, uint count)
    {
        uint size = SkuCount(d);
        if (SkuMaxSize(d) - count < size)
        {
            bmg(d);
        }
        else
        {
            size = size + count;
            if (SkuCapacity(d) < size)
            {
                bma(d, GrowSkuCapacityTo(d, size));
            }
        }
    }

    internal static void TidySkus(std.kd* d)
    {
        SKU_FNELicense** myFirst = (SKU_FNELicense**)d;
        SKU_FNELicense** myLast = (SKU_FNELicense**)((byte*)d + 4);
        SKU_FNELicense** myEnd = (SKU_FNELicense**)((byte*)d + 8);

        if (*myFirst != null)
        {
            bsu((std._Container_base0*)d);
            DestroySkus(d, *myFirst, *myLast);
            DeallocateSkus((std.kg*)((byte*)d + 12), *myFirst, (uint)(((byte*)*myEnd - (byte*)*myFirst) / 112));
        }
        *myFirst = null;
        *myLast = null;
        *myEnd = null;
    }

    internal static void OrphanSkuRange(std.kd* d, SKU_FNELicense* first, SKU_FNELicense* last)
    {
    }

    internal static std.ki* InitSkuVectorValue(std.ki* d, std.kg* al)
    {
        InitSkuAllocator((std.kg*)((byte*)d + 12), al);
        *(int*)d = 0;
        *(int*)((byte*)d + 4) = 0;
        *(int*)((byte*)d + 8) = 0;
        return d;
    }

    internal static void DestroySkuVectorValue(std.ki* d)
    {
    }

    internal static std.kg* InitSkuAllocator(std.kg* d)
    {
        return d;
    }

    internal static std.kg* InitSkuAllocator(std.kg* d, std.kg* other)
    {
        return d;
    }

    internal static std.kf* IncrementSkuIterator(std.kf* d)
    {
        *(SKU_FNELicense**)d = (SKU_FNELicense*)((byte*)*(SKU_FNELicense**)d + 112);
        return d;
    }

    internal static bool SkuIteratorsEqual(std.kf* d, std.kf* right)
    {
        CheckSkuIteratorCompat(d, right);
        return *(SKU_FNELicense**)d == *(SKU_FNELicense**)right;
    }

    internal static std.ke* InitSkuIterator(std.ke* d, SKU_FNELicense* parg, std._Container_base0* pvector)
    {
        InitSkuConstIterator((std.kf*)d, parg, pvector);
        return d;
    }

    internal static std.ak* ReplaceString(std.ak* d, uint off, uint n0, std.ak* right, uint roff, uint count)
    {
        uint* mySize = (uint*)((byte*)d + 16);

        if (*mySize < off || avv(right) < roff)
        {
            aww(d);
        }
        if (*mySize - off < n0)
        {
            n0 = *mySize - off;
        }
        uint rightRemaining = avv(right) - roff;
        if (rightRemaining < count)
        {
            count = rightRemaining;
        }
        if (ya - count <= *mySize - n0)
        {
            axh(d);
        }

        uint tailLength = *mySize - n0 - off;
        uint newSize = *mySize + count - n0;
        if (*mySize < newSize)
        {
            awv(d, newSize, false);
        }

        sbyte* buffer = awg(d);
        if (d != right)
        {
            aut(buffer + off + count, buffer + off + n0, tailLength);
            aus(buffer + off, bve(right) + roff, count);
        }
        else if (count <= n0)
        {
            aut(buffer + off, buffer + roff, count);
            aut(buffer + off + count, buffer + off + n0, tailLength);
        }
        else if (roff <= off)
        {
            aut(buffer + off + count, buffer + off + n0, tailLength);
            aut(buffer + off, buffer + roff, count);
        }
        else if (off + n0 <= roff)
        {
            aut(buffer + off + count, buffer + off + n0, tailLength);
            aut(buffer + off, buffer + (roff + count - n0), count);
        }
        else
        {
            aut(buffer + off, buffer + roff, n0);
            aut(buffer + off + count, buffer + off + n0, tailLength);
            aut(buffer + off + n0, buffer + roff + count, count - n0);
        }
        awu(d, newSize);
        return d;
    }

    internal static uint SkuCapacity(std.kd* d)
    {
        return (uint)(((byte*)*(SKU_FNELicense**)((byte*)d + 8) - (byte*)*(SKU_FNELicense**)d) / 112);
    }

    internal static uint SkuCount(std.kd* d)
    {
        return (uint)(((byte*)*(SKU_FNELicense**)((byte*)d + 4) - (byte*)*(SKU_FNELicense**)d) / 112);
    }

    internal static uint SkuMaxSize(std.kd* d)
    {
        return SkuAllocatorMaxSize((std.kg*)((byte*)d + 12));
    }

    internal static void DestroySkus(std.kd* d, SKU_FNELicense* first, SKU_FNELicense* last)
    {
        DestroySkuRange(first, last, (std.kg*)((byte*)d + 12));
    }

    internal static uint GrowSkuCapacityTo(std.kd* d, uint count)
    {
        uint capacity = SkuCapacity(d);
        capacity = SkuMaxSize(d) - capacity / 2u < capacity ? 0u : capacity + capacity / 2u;
        if (capacity < count)
        {
            capacity = count;
        }
        return capacity;
    }

    internal static void DeallocateSkus(std.kg* d, SKU_FNELicense* ptr, uint count)
    {
        delete((void*)ptr);
    }

    internal static std.kf* InitSkuConstIterator(std.kf* d, SKU_FNELicense* parg, std._Container_base0* pvector)
    {
        *(SKU_FNELicense**)d = parg;
        ayf((std._Iterator_base0*)d, (void*)pvector);
        return d;
    }

    internal static void CheckSkuIteratorCompat(std.kf* d, std.kf* other)
    {
    }

    internal static SKU_FNELicense* AllocateSkus(std.kg* d, uint count)
    {
        return bmr(count, null);
    }

    internal static uint SkuAllocatorMaxSize(std.kg* d)
    {
        uint count = 38347922u;
        return 0u < count ? count : 1u;
    }

    internal static SKU_FNELicense* AddressOfSku(SKU_FNELicense* val)
    {
        return val;
    }

    internal static void ConstructSkuCopy(std.kg* alval, SKU_FNELicense* dest, SKU_FNELicense* src)
    {
        bmu(alval, dest, ForwardSku(src));
    }

    internal static void ConstructSku(std.kg* alval, SKU_FNELicense* dest, SKU_FNELicense* src)
    {
        ConstructSkuAt(alval, dest, UncheckedSku(src));
    }

    internal static SKU_FNELicense* UninitCopySkus(std.kd* d, SKU_FNELicense* first, SKU_FNELicense* last, SKU_FNELicense* ptr)
    {
        return UninitializedCopySkus(first, last, ptr, (std.kg*)((byte*)d + 12));
    }

    internal static void DestroySkuRange(SKU_FNELicense* first, SKU_FNELicense* last, std.kg* al)
    {
        std._Nonscalar_ptr_iterator_tag category = SkuPointerCategory(first, last);
        DestroySkuRange(first, last, al, category);
    }

    internal static void ConstructSkuAt(std.kg* d, SKU_FNELicense* ptr, SKU_FNELicense* val)
    {
        bmy(ptr, val);
    }

    internal static SKU_FNELicense* ForwardSku(SKU_FNELicense* arg)
    {
        return arg;
    }

    internal static SKU_FNELicense* UncheckedSku(SKU_FNELicense* arg)
    {
        return arg;
    }

    internal static SKU_FNELicense* UninitializedCopySkus(SKU_FNELicense* first, SKU_FNELicense* last, SKU_FNELicense* dest, std.kg* al)
    {
        std._Nonscalar_ptr_iterator_tag category = SkuPointerCategory(first, dest);
        return bnb(first, last, dest, al, NullSku(first), category);
    }

    internal static std._Nonscalar_ptr_iterator_tag SkuPointerCategory(SKU_FNELicense* d, SKU_FNELicense* e)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    internal static void DestroySkuRange(SKU_FNELicense* first, SKU_FNELicense* last, std.kg* al, std._Nonscalar_ptr_iterator_tag category)
    {
        for (; first != last; first = (SKU_FNELicense*)((byte*)first + 112))
        {
            DestroySkuAt(al, first);
        }
    }

    internal static SKU_FNELicense* NullSku(SKU_FNELicense* d)
    {
        return null;
    }

    internal static void DestroySkuAt(std.kg* alval, SKU_FNELicense* dest)
    {
        DestroySkuObject(alval, dest);
    }

    internal static void DestroySkuObject(std.kg* d, SKU_FNELicense* ptr)
    {
        DestructSku(ptr);
    }

    internal static void ConstructSkuFrom(std.kg* alval, SKU_FNELicense* dest, SKU_FNELicense* src)
    {
        bvr(alval, dest, PassSku(src));
    }

    internal static void DestructSku(SKU_FNELicense* ptr)
    {
        DeleteSku(ptr, 0u);
    }

    internal static void* DeleteSku(SKU_FNELicense* d, uint flags)
    {
        DestroySkuLicense(d);
        if ((flags & 1u) != 0u)
        {
            delete((void*)d);
        }
        return (void*)d;
    }

    internal static SKU_FNELicense* PassSku(SKU_FNELicense* arg)
    {
        return arg;
    }

    internal static std._Container_proxy* InitContainerProxy(std._Container_proxy* d)
    {
        *(int*)d = 0;
        *(int*)((byte*)d + 4) = 0;
        return d;
    }

    internal static std._Iterator_base12* InitIteratorBase(std._Iterator_base12* d)
    {
        *(int*)d = 0;
        *(int*)((byte*)d + 4) = 0;
        return d;
    }

    internal static void DestroyIteratorBase(std._Iterator_base12* d)
    {
    }

    internal static SBlock* InitBlock(SBlock* d, uint l, uint r)
    {
        *(uint*)d = l;
        *(uint*)((byte*)d + 4) = r;
        return d;
    }

    internal static SBlock* InitBlock(SBlock* d, SBlock* roBlock)
    {
        *(int*)d = *(int*)roBlock;
        *(int*)((byte*)d + 4) = *(int*)((byte*)roBlock + 4);
        return d;
    }

    internal static BitQueue* InitBitQueue(BitQueue* d)
    {
        bnt((std.kp*)d);
        return d;
    }

    internal static void DestroyBitQueue(BitQueue* d)
    {
        bnu((std.kp*)d);
    }

    internal static void BitPush(BitQueue* d, byte bits, int n)
    {
        for (int i = 0; i < n; i++)
        {
            bno(d, (byte)(bits & 1));
            bits = (byte)(bits >> 1);
        }
    }

    internal static byte BitPop(BitQueue* d)
    {
        if (IsBitDequeEmpty((std.kp*)d))
        {
            return 0;
        }
        byte front = *bnw((std.kp*)d);
        bnx((std.kp*)d);
        return front;
    }

    internal static uint PTR_TO_UINT32(void* x)
    {
        return (uint)x;
    }

    internal static void csBase64FreeOutput(sbyte* output)
    {
        if (output != null)
        {
            bss(output);
        }
    }

    internal static std.ak* AppendChar(std.ak* d, sbyte ch)
    {
        return awr(d, 1u, ch);
    }

    internal static sbyte* CharPointerAt(std.ak* d, uint off)
    {
        return bve(d) + off;
    }

    internal static sbyte* GetCString(std.ak* d)
    {
        return avu(d);
    }

    internal static bool IsBitDequeEmpty(std.kp* d)
    {
        return *(int*)((byte*)d + 16) == 0;
    }

    internal static void DestroyBitDequeIterator(std.kv* d)
    {
        DestroyBitDequeConstIterator((std.kw*)d);
    }

    internal static void DestroyBitDequeConstIterator(std.kw* d)
    {
        DestroyIteratorBase((std._Iterator_base12*)d);
    }

    internal static void GrowBitDequeMap(std.kp* d, uint count)
    {
        byte*** map = (byte***)((byte*)d + 4);
        uint* mapSize = (uint*)((byte*)d + 8);
        std.kz* mapAllocator = (std.kz*)((byte*)d + 21);

        //guarantee some room at back, also prevent overflow
        if (BitDequeMaxSize(d) / 16u - *mapSize < count)
        {
            bol(d);
        }

        uint increment = *mapSize / 2u;
        if (increment < 8u)
        {
            increment = 8u;
        }
        if (count < increment && *mapSize <= BitDequeMaxSize(d) / 16u - increment)
        {
            count = increment;
        }

        uint boxOffset = *(uint*)((byte*)d + 12) / 16u;
        byte** newMap = AllocateMap(mapAllocator, *mapSize + count);
        byte** next = newMap + boxOffset;
        next = UninitCopyMap(*map + boxOffset, *map + *mapSize, next, mapAllocator);
        if (boxOffset <= count)
        {
            next = UninitCopyMap(*map, *map + boxOffset, next, mapAllocator);
            UninitFillMap(next, count - boxOffset, null, mapAllocator);
            UninitFillMap(newMap, boxOffset, null, mapAllocator);
        }
        else
        {
            UninitCopyMap(*map, *map + count, next, mapAllocator);
            next = UninitCopyMap(*map + count, *map + boxOffset, newMap, mapAllocator);
            UninitFillMap(next, count, null, mapAllocator);
        }

        DestroyMapRange(*map + boxOffset, *map + *mapSize, mapAllocator);
        if (*map != null)
        {
            DeallocateMap(mapAllocator, *map, *mapSize);
        }

        *map = newMap;
        *mapSize = *mapSize + count;
    }

    internal static std.kr* InitByteAllocator(std.kr* d)
    {
        return d;
    }

    internal static std.kr* InitByteAllocator(std.kr* d, std.kr* other)
    {
        return d;
    }

    internal static byte* AllocateBytes(std.kr* d, uint count)
    {
        return bpg(count, null);
    }

    internal static byte* DereferenceBitDequeIterator(std.kv* d)
    {
        return boq((std.kw*)d);
    }

    internal static uint BitDequeMaxSize(std.kp* d)
    {
        return ByteAllocatorMaxSize((std.kr*)((byte*)d + 20));
    }

    internal static void DeallocateBytes(std.kr* d, byte* ptr, uint count)
    {
        delete((void*)ptr);
    }

    internal static void DeallocateMap(std.kz* d, byte** ptr, uint count)
    {
        delete((void*)ptr);
    }

    internal static byte** AllocateMap(std.kz* d, uint count)
    {
        return bph(count, null);
    }

    internal static std.kv* InitBitDequeIterator(std.kv* d, uint off, std._Container_base12* pdeque)
    {
        bou((std.kw*)d, off, pdeque);
        return d;
    }

    internal static void DeallocateProxy(std.la* d, std._Container_proxy* ptr, uint count)
    {
        delete((void*)ptr);
    }

    internal static std._Container_proxy* AllocateProxy(std.la* d, uint count)
    {
        return bpi(count, null);
    }

    internal static uint ByteAllocatorMaxSize(std.kr* d)
    {
        uint count = uint.MaxValue;
        return 0u < count ? count : 1u;
    }

    internal static void AdoptBitDequeIterator(std.kw* d, std.kp* pdeque)
    {
        aux((std._Iterator_base12*)d, (std._Container_base12*)pdeque);
    }

    internal static void ConstructByte(std.kr* alval, byte* dest)
    {
        bpk(alval, dest);
    }

    internal static void ConstructByte(std.kr* alval, byte* dest, byte* src)
    {
        bpj(alval, dest, bpo(src));
    }

    internal static byte** UninitCopyMap(byte** first, byte** last, byte** dest, std.kz* al)
    {
        std._Scalar_ptr_iterator_tag category = bpp(first, dest);
        return bpq(first, last, dest, al, category);
    }

    internal static void UninitFillMap(byte** first, uint count, byte** val, std.kz* al)
    {
        std._Scalar_ptr_iterator_tag category = bpp(first, first);
        bps(first, count, val, al, bpr(first), category);
    }

    internal static void DestroyMapRange(byte** first, byte** last, std.kz* al)
    {
        std._Scalar_ptr_iterator_tag category = bpp(first, last);
        bpa(first, last, al, category);
    }

    internal static void DestroyMapEntry(std.kz* alval, byte** dest)
    {
        bpl(alval, dest);
    }

    internal static std.kz* InitMapAllocator(std.kz* d, std.kr* other)
    {
        return d;
    }
}
