using System;
using Microsoft.Win32;

internal unsafe partial class Module1
{
    internal static void SetVendor(FNELicense* d, std.NarrowString* vendorStr)
    {
        StringAssign((std.NarrowString*)((byte*)d + 28), vendorStr);
    }

    internal static void SetExpired(FNELicense* d, bool* exp)
    {
        *((byte*)d + 56) = *(byte*)exp;
    }

    internal static bool GetActivatedFlag(FNEActivation* d)
    {
        return *((byte*)d + 4) != 0;
    }

    internal static std.LicenseVector* AssignLicenses(std.LicenseVector* d, std.LicenseVector* right)
    {
        if (d != right)
        {
            FNELicense** myFirst = (FNELicense**)d;
            FNELicense** myLast = (FNELicense**)((byte*)d + 4);
            FNELicense** myEnd = (FNELicense**)((byte*)d + 8);
            FNELicense** rightFirst = (FNELicense**)right;
            FNELicense** rightLast = (FNELicense**)((byte*)right + 4);

            OrphanAllIterators((std._Container_base0*)d);
            if (LicenseCount(right) == 0u)
            {
                ClearLicenses(d);
            }
            else if (LicenseCount(right) <= LicenseCount(d))
            {
                FNELicense* newLast = CopyLicenses(*rightFirst, *rightLast, *myFirst);
                DestroyLicenses(d, newLast, *myLast);
                *myLast = (FNELicense*)((byte*)*myFirst + LicenseCount(right) * 96u);
            }
            else if (LicenseCount(right) <= LicenseCapacity(d))
            {
                FNELicense* mid = (FNELicense*)((byte*)*rightFirst + LicenseCount(d) * 96u);
                CopyLicenses(*rightFirst, mid, *myFirst);
                *myLast = UninitCopyLicenses(d, mid, *rightLast, *myLast);
            }
            else
            {
                if (*myFirst != null)
                {
                    DestroyLicenses(d, *myFirst, *myLast);
                    DeallocateLicenses((std.LicenseAllocator*)((byte*)d + 12), *myFirst, (uint)(((byte*)*myEnd - (byte*)*myFirst) / 96));
                }
                if (LicenseVectorBuy(d, LicenseCount(right)))
                {
                    *myLast = UninitCopyLicenses(d, *rightFirst, *rightLast, *myFirst);
                }
            }
        }
        return d;
    }

    internal static void PushBackLicense(std.LicenseVector* d, FNELicense* val)
    {
        FNELicense** myFirst = (FNELicense**)d;
        FNELicense** myLast = (FNELicense**)((byte*)d + 4);
        FNELicense** myEnd = (FNELicense**)((byte*)d + 8);

        if (IsInsideLicenses(d, AddressOfLicense(val)))
        {
            uint index = (uint)(((byte*)AddressOfLicense(val) - (byte*)*myFirst) / 96);
            if (*myLast == *myEnd)
            {
                ReserveLicenses(d, 1u);
            }
            OrphanLicenseRange(d, *myLast, *myLast);
            ConstructLicense((std.LicenseAllocator*)((byte*)d + 12), *myLast, (FNELicense*)((byte*)*myFirst + index * 96u));
            *myLast = (FNELicense*)((byte*)*myLast + 96);
        }
        else
        {
            if (*myLast == *myEnd)
            {
                ReserveLicenses(d, 1u);
            }
            OrphanLicenseRange(d, *myLast, *myLast);
            bip((std.LicenseAllocator*)((byte*)d + 12), *myLast, val);
            *myLast = (FNELicense*)((byte*)*myLast + 96);
        }
    }

    internal static bool StringEquals(sbyte* left, std.NarrowString* right)
    {
        return StringCompare(right, left) == 0;
    }

    internal static FNELicense* CopyLicenses(FNELicense* first, FNELicense* last, FNELicense* dest)
    {
        std._Nonscalar_ptr_iterator_tag category = LicensePointerCategory(first, dest);
        return CopyLicenses(first, last, dest, category);
    }

    internal static FNELicense* UninitCopyLicenses(std.LicenseVector* d, FNELicense* first, FNELicense* last, FNELicense* ptr)
    {
        return UninitializedCopyLicenses(first, last, ptr, (std.LicenseAllocator*)((byte*)d + 12));
    }

    internal static FNELicense* AddressOfLicense(FNELicense* val)
    {
        return val;
    }

    internal static void ConstructLicense(std.LicenseAllocator* alval, FNELicense* dest, FNELicense* src)
    {
        ConstructLicenseAt(alval, dest, ForwardLicense(src));
    }

    internal static FNELicense* CopyLicenses(FNELicense* first, FNELicense* last, FNELicense* dest, std._Nonscalar_ptr_iterator_tag category)
    {
        for (; first != last; first = (FNELicense*)((byte*)first + 96))
        {
            AssignLicense(dest, first);
            dest = (FNELicense*)((byte*)dest + 96);
        }
        return dest;
    }

    internal static FNELicense* UninitializedCopyLicenses(FNELicense* first, FNELicense* last, FNELicense* dest, std.LicenseAllocator* al)
    {
        std._Nonscalar_ptr_iterator_tag category = LicensePointerCategory(first, dest);
        return UninitializedCopyLicenses(first, last, dest, al, category);
    }

    internal static FNELicense* ForwardLicense(FNELicense* arg)
    {
        return arg;
    }

    internal static void SetKey(ActivationRegEntry* d, std.NarrowString* ac)
    {
        StringAssign((std.NarrowString*)((byte*)d + 28), ac);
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

    internal static void SetName(ActivationRegEntry* d, std.NarrowString* s)
    {
        StringAssign((std.NarrowString*)d, s);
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

    internal static int GetTimebombStatusFromActCode(std.NarrowString* actcode)
    {
        long eval = GetTimebombFromActCode(actcode);
        return GetTimebombStatus(eval);
    }

    internal static void BAResetCache()
    {
        cacheIsSet = false;
    }

    internal static bool BAIsCacheSet()
    {
        return cacheIsSet;
    }

    internal static bool BACheckProductLicensed(ProgInfo* whatToActivate, bool overrideToUseLegacy)
    {
        if (!cacheIsSet || mBrowserSignOn && overrideToUseLegacy)
        {
            return false;
        }

        OfficeVer ver = GetProgramInfoVersion(whatToActivate);
        LevCode lev = GetProgramInfoLevel(whatToActivate);
        ProdCode prod = GetProgramInfoProduct(whatToActivate);

        return cachedOfficeVer == ver && cachedLev == lev && cachedProd == prod;
    }

    internal static void DestroySkuLicense(SKU_FNELicense* d)
    {
        DestroyLicense((FNELicense*)((byte*)d + 16));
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

    internal static std.NarrowString* ReplaceString(std.NarrowString* d, uint off, uint n0, sbyte* ptr)
    {
        return ReplaceString(d, off, n0, ptr, TraitsLength(ptr));
    }

    internal static uint FindString(std.NarrowString* d, std.NarrowString* right, uint off)
    {
        return FindString(d, StringConstData(right), off, StringSize(right));
    }

    internal static std.SkuIterator* BeginSkus(std.SkuVector* d, std.SkuIterator* result)
    {
        InitSkuIterator(result, *(SKU_FNELicense**)d, (std._Container_base0*)d);
        return result;
    }

    internal static std.SkuIterator* EndSkus(std.SkuVector* d, std.SkuIterator* result)
    {
        InitSkuIterator(result, *(SKU_FNELicense**)((byte*)d + 4), (std._Container_base0*)d);
        return result;
    }

    internal static void PushBackSku(std.SkuVector* d, SKU_FNELicense* val)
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
            ConstructSkuCopy((std.SkuAllocator*)((byte*)d + 12), *myLast, (SKU_FNELicense*)((byte*)*myFirst + index * 112u));
            *myLast = (SKU_FNELicense*)((byte*)*myLast + 112);
        }
        else
        {
            if (*myLast == *myEnd)
            {
                ReserveSkus(d, 1u);
            }
            OrphanSkuRange(d, *myLast, *myLast);
            ConstructSku((std.SkuAllocator*)((byte*)d + 12), *myLast, val);
            *myLast = (SKU_FNELicense*)((byte*)*myLast + 112);
        }
    }

    internal static SKU_FNELicense* DereferenceSkuIterator(std.SkuConstIterator* d)
    {
        return *(SKU_FNELicense**)d;
    }

    internal static bool SkuIteratorsDiffer(std.SkuConstIterator* d, std.SkuConstIterator* right)
    {
        return !SkuIteratorsEqual(d, right);
    }

    internal static bool IsInsideSkus(std.SkuVector* d, SKU_FNELicense* ptr)
    {
        SKU_FNELicense* first = *(SKU_FNELicense**)d;
        SKU_FNELicense* last = *(SKU_FNELicense**)((byte*)d + 4);
        return ptr < last && first <= ptr;
    }

    internal static void ReserveSkus(std.SkuVector* d, uint count)
    {
        uint size = SkuCount(d);
        if (SkuMaxSize(d) - count < size)
        {
            ThrowLengthError(d);
        }
        else
        {
            size = size + count;
            if (SkuCapacity(d) < size)
            {
                ReallocateSkus(d, GrowSkuCapacityTo(d, size));
            }
        }
    }

    internal static void TidySkus(std.SkuVector* d)
    {
        SKU_FNELicense** myFirst = (SKU_FNELicense**)d;
        SKU_FNELicense** myLast = (SKU_FNELicense**)((byte*)d + 4);
        SKU_FNELicense** myEnd = (SKU_FNELicense**)((byte*)d + 8);

        if (*myFirst != null)
        {
            OrphanAllIterators((std._Container_base0*)d);
            DestroySkus(d, *myFirst, *myLast);
            DeallocateSkus((std.SkuAllocator*)((byte*)d + 12), *myFirst, (uint)(((byte*)*myEnd - (byte*)*myFirst) / 112));
        }
        *myFirst = null;
        *myLast = null;
        *myEnd = null;
    }

    internal static void OrphanSkuRange(std.SkuVector* d, SKU_FNELicense* first, SKU_FNELicense* last)
    {
    }

    internal static std.SkuVectorVal* InitSkuVectorValue(std.SkuVectorVal* d, std.SkuAllocator* al)
    {
        InitSkuAllocator((std.SkuAllocator*)((byte*)d + 12), al);
        *(int*)d = 0;
        *(int*)((byte*)d + 4) = 0;
        *(int*)((byte*)d + 8) = 0;
        return d;
    }

    internal static void DestroySkuVectorValue(std.SkuVectorVal* d)
    {
    }

    internal static std.SkuAllocator* InitSkuAllocator(std.SkuAllocator* d)
    {
        return d;
    }

    internal static std.SkuAllocator* InitSkuAllocator(std.SkuAllocator* d, std.SkuAllocator* other)
    {
        return d;
    }

    internal static std.SkuConstIterator* IncrementSkuIterator(std.SkuConstIterator* d)
    {
        *(SKU_FNELicense**)d = (SKU_FNELicense*)((byte*)*(SKU_FNELicense**)d + 112);
        return d;
    }

    internal static bool SkuIteratorsEqual(std.SkuConstIterator* d, std.SkuConstIterator* right)
    {
        CheckSkuIteratorCompat(d, right);
        return *(SKU_FNELicense**)d == *(SKU_FNELicense**)right;
    }

    internal static std.SkuIterator* InitSkuIterator(std.SkuIterator* d, SKU_FNELicense* parg, std._Container_base0* pvector)
    {
        InitSkuConstIterator((std.SkuConstIterator*)d, parg, pvector);
        return d;
    }

    internal static std.NarrowString* ReplaceString(std.NarrowString* d, uint off, uint n0, std.NarrowString* right, uint roff, uint count)
    {
        uint* mySize = (uint*)((byte*)d + 16);

        if (*mySize < off || StringSize(right) < roff)
        {
            ThrowOutOfRange(d);
        }
        if (*mySize - off < n0)
        {
            n0 = *mySize - off;
        }
        uint rightRemaining = StringSize(right) - roff;
        if (rightRemaining < count)
        {
            count = rightRemaining;
        }
        if (StringNpos - count <= *mySize - n0)
        {
            ThrowLengthError(d);
        }

        uint tailLength = *mySize - n0 - off;
        uint newSize = *mySize + count - n0;
        if (*mySize < newSize)
        {
            StringGrow(d, newSize, false);
        }

        sbyte* buffer = StringData(d);
        if (d != right)
        {
            TraitsMove(buffer + off + count, buffer + off + n0, tailLength);
            TraitsCopy(buffer + off, StringConstData(right) + roff, count);
        }
        else if (count <= n0)
        {
            TraitsMove(buffer + off, buffer + roff, count);
            TraitsMove(buffer + off + count, buffer + off + n0, tailLength);
        }
        else if (roff <= off)
        {
            TraitsMove(buffer + off + count, buffer + off + n0, tailLength);
            TraitsMove(buffer + off, buffer + roff, count);
        }
        else if (off + n0 <= roff)
        {
            TraitsMove(buffer + off + count, buffer + off + n0, tailLength);
            TraitsMove(buffer + off, buffer + (roff + count - n0), count);
        }
        else
        {
            TraitsMove(buffer + off, buffer + roff, n0);
            TraitsMove(buffer + off + count, buffer + off + n0, tailLength);
            TraitsMove(buffer + off + n0, buffer + roff + count, count - n0);
        }
        StringSetSize(d, newSize);
        return d;
    }

    internal static uint SkuCapacity(std.SkuVector* d)
    {
        return (uint)(((byte*)*(SKU_FNELicense**)((byte*)d + 8) - (byte*)*(SKU_FNELicense**)d) / 112);
    }

    internal static uint SkuCount(std.SkuVector* d)
    {
        return (uint)(((byte*)*(SKU_FNELicense**)((byte*)d + 4) - (byte*)*(SKU_FNELicense**)d) / 112);
    }

    internal static uint SkuMaxSize(std.SkuVector* d)
    {
        return SkuAllocatorMaxSize((std.SkuAllocator*)((byte*)d + 12));
    }

    internal static void DestroySkus(std.SkuVector* d, SKU_FNELicense* first, SKU_FNELicense* last)
    {
        DestroySkuRange(first, last, (std.SkuAllocator*)((byte*)d + 12));
    }

    internal static uint GrowSkuCapacityTo(std.SkuVector* d, uint count)
    {
        uint capacity = SkuCapacity(d);
        capacity = SkuMaxSize(d) - capacity / 2u < capacity ? 0u : capacity + capacity / 2u;
        if (capacity < count)
        {
            capacity = count;
        }
        return capacity;
    }

    internal static void DeallocateSkus(std.SkuAllocator* d, SKU_FNELicense* ptr, uint count)
    {
        delete((void*)ptr);
    }

    internal static std.SkuConstIterator* InitSkuConstIterator(std.SkuConstIterator* d, SKU_FNELicense* parg, std._Container_base0* pvector)
    {
        *(SKU_FNELicense**)d = parg;
        AdoptIteratorBase((std._Iterator_base0*)d, (void*)pvector);
        return d;
    }

    internal static void CheckSkuIteratorCompat(std.SkuConstIterator* d, std.SkuConstIterator* other)
    {
    }

    internal static SKU_FNELicense* AllocateSkus(std.SkuAllocator* d, uint count)
    {
        return AllocateSkus(count, null);
    }

    internal static uint SkuAllocatorMaxSize(std.SkuAllocator* d)
    {
        uint count = 38347922u;
        return 0u < count ? count : 1u;
    }

    internal static SKU_FNELicense* AddressOfSku(SKU_FNELicense* val)
    {
        return val;
    }

    internal static void ConstructSkuCopy(std.SkuAllocator* alval, SKU_FNELicense* dest, SKU_FNELicense* src)
    {
        ConstructSkuCopyAt(alval, dest, ForwardSku(src));
    }

    internal static void ConstructSku(std.SkuAllocator* alval, SKU_FNELicense* dest, SKU_FNELicense* src)
    {
        ConstructSkuAt(alval, dest, UncheckedSku(src));
    }

    internal static SKU_FNELicense* UninitCopySkus(std.SkuVector* d, SKU_FNELicense* first, SKU_FNELicense* last, SKU_FNELicense* ptr)
    {
        return UninitializedCopySkus(first, last, ptr, (std.SkuAllocator*)((byte*)d + 12));
    }

    internal static void DestroySkuRange(SKU_FNELicense* first, SKU_FNELicense* last, std.SkuAllocator* al)
    {
        std._Nonscalar_ptr_iterator_tag category = SkuPointerCategory(first, last);
        DestroySkuRange(first, last, al, category);
    }

    internal static void ConstructSkuAt(std.SkuAllocator* d, SKU_FNELicense* ptr, SKU_FNELicense* val)
    {
        CopyConstructSku(ptr, val);
    }

    internal static SKU_FNELicense* ForwardSku(SKU_FNELicense* arg)
    {
        return arg;
    }

    internal static SKU_FNELicense* UncheckedSku(SKU_FNELicense* arg)
    {
        return arg;
    }

    internal static SKU_FNELicense* UninitializedCopySkus(SKU_FNELicense* first, SKU_FNELicense* last, SKU_FNELicense* dest, std.SkuAllocator* al)
    {
        std._Nonscalar_ptr_iterator_tag category = SkuPointerCategory(first, dest);
        return UninitializedCopySkus(first, last, dest, al, NullSku(first), category);
    }

    internal static std._Nonscalar_ptr_iterator_tag SkuPointerCategory(SKU_FNELicense* d, SKU_FNELicense* e)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    internal static void DestroySkuRange(SKU_FNELicense* first, SKU_FNELicense* last, std.SkuAllocator* al, std._Nonscalar_ptr_iterator_tag category)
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

    internal static void DestroySkuAt(std.SkuAllocator* alval, SKU_FNELicense* dest)
    {
        DestroySkuObject(alval, dest);
    }

    internal static void DestroySkuObject(std.SkuAllocator* d, SKU_FNELicense* ptr)
    {
        DestructSku(ptr);
    }

    internal static void ConstructSkuFrom(std.SkuAllocator* alval, SKU_FNELicense* dest, SKU_FNELicense* src)
    {
        ConstructSkuFromAt(alval, dest, PassSku(src));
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
        InitBitDeque((std.BitDeque*)d);
        return d;
    }

    internal static void DestroyBitQueue(BitQueue* d)
    {
        DestroyBitDeque((std.BitDeque*)d);
    }

    internal static void BitPush(BitQueue* d, byte bits, int n)
    {
        for (int i = 0; i < n; i++)
        {
            BitDequePushBack(d, (byte)(bits & 1));
            bits = (byte)(bits >> 1);
        }
    }

    internal static byte BitPop(BitQueue* d)
    {
        if (IsBitDequeEmpty((std.BitDeque*)d))
        {
            return 0;
        }
        byte front = *BitDequeFront((std.BitDeque*)d);
        BitDequePopFront((std.BitDeque*)d);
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
            DeleteArray(output);
        }
    }

    internal static std.NarrowString* AppendChar(std.NarrowString* d, sbyte ch)
    {
        return StringAppend(d, 1u, ch);
    }

    internal static sbyte* CharPointerAt(std.NarrowString* d, uint off)
    {
        return StringConstData(d) + off;
    }

    internal static sbyte* GetCString(std.NarrowString* d)
    {
        return StringCStr(d);
    }

    internal static bool IsBitDequeEmpty(std.BitDeque* d)
    {
        return *(int*)((byte*)d + 16) == 0;
    }

    internal static void DestroyBitDequeIterator(std.BitDequeIterator* d)
    {
        DestroyBitDequeConstIterator((std.BitDequeConstIterator*)d);
    }

    internal static void DestroyBitDequeConstIterator(std.BitDequeConstIterator* d)
    {
        DestroyIteratorBase((std._Iterator_base12*)d);
    }

    internal static void GrowBitDequeMap(std.BitDeque* d, uint count)
    {
        byte*** map = (byte***)((byte*)d + 4);
        uint* mapSize = (uint*)((byte*)d + 8);
        std.DequeMapAllocator* mapAllocator = (std.DequeMapAllocator*)((byte*)d + 21);

        //guarantee some room at back, also prevent overflow
        if (BitDequeMaxSize(d) / 16u - *mapSize < count)
        {
            ThrowLengthError(d);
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

    internal static std.ByteAllocator* InitByteAllocator(std.ByteAllocator* d)
    {
        return d;
    }

    internal static std.ByteAllocator* InitByteAllocator(std.ByteAllocator* d, std.ByteAllocator* other)
    {
        return d;
    }

    internal static byte* AllocateBytes(std.ByteAllocator* d, uint count)
    {
        return AllocateBytes(count, null);
    }

    internal static byte* DereferenceBitDequeIterator(std.BitDequeIterator* d)
    {
        return DereferenceBitDequeConstIterator((std.BitDequeConstIterator*)d);
    }

    internal static uint BitDequeMaxSize(std.BitDeque* d)
    {
        return ByteAllocatorMaxSize((std.ByteAllocator*)((byte*)d + 20));
    }

    internal static void DeallocateBytes(std.ByteAllocator* d, byte* ptr, uint count)
    {
        delete((void*)ptr);
    }

    internal static void DeallocateMap(std.DequeMapAllocator* d, byte** ptr, uint count)
    {
        delete((void*)ptr);
    }

    internal static byte** AllocateMap(std.DequeMapAllocator* d, uint count)
    {
        return AllocateMap(count, null);
    }

    internal static std.BitDequeIterator* InitBitDequeIterator(std.BitDequeIterator* d, uint off, std._Container_base12* pdeque)
    {
        InitBitDequeConstIterator((std.BitDequeConstIterator*)d, off, pdeque);
        return d;
    }

    internal static void DeallocateProxy(std.ProxyAllocator* d, std._Container_proxy* ptr, uint count)
    {
        delete((void*)ptr);
    }

    internal static std._Container_proxy* AllocateProxy(std.ProxyAllocator* d, uint count)
    {
        return AllocateProxy(count, null);
    }

    internal static uint ByteAllocatorMaxSize(std.ByteAllocator* d)
    {
        uint count = uint.MaxValue;
        return 0u < count ? count : 1u;
    }

    internal static void AdoptBitDequeIterator(std.BitDequeConstIterator* d, std.BitDeque* pdeque)
    {
        AdoptIteratorBase((std._Iterator_base12*)d, (std._Container_base12*)pdeque);
    }

    internal static void ConstructByte(std.ByteAllocator* alval, byte* dest)
    {
        ConstructByteAt(alval, dest);
    }

    internal static void ConstructByte(std.ByteAllocator* alval, byte* dest, byte* src)
    {
        ConstructByteAt(alval, dest, ForwardByte(src));
    }

    internal static byte** UninitCopyMap(byte** first, byte** last, byte** dest, std.DequeMapAllocator* al)
    {
        std._Scalar_ptr_iterator_tag category = MapPointerCategory(first, dest);
        return UninitCopyMap(first, last, dest, al, category);
    }

    internal static void UninitFillMap(byte** first, uint count, byte** val, std.DequeMapAllocator* al)
    {
        std._Scalar_ptr_iterator_tag category = MapPointerCategory(first, first);
        UninitFillMap(first, count, val, al, NullMapEntry(first), category);
    }

    internal static void DestroyMapRange(byte** first, byte** last, std.DequeMapAllocator* al)
    {
        std._Scalar_ptr_iterator_tag category = MapPointerCategory(first, last);
        DestroyMapRange(first, last, al, category);
    }

    internal static void DestroyMapEntry(std.DequeMapAllocator* alval, byte** dest)
    {
        DestroyMapEntryAt(alval, dest);
    }

    internal static std.DequeMapAllocator* InitMapAllocator(std.DequeMapAllocator* d, std.ByteAllocator* other)
    {
        return d;
    }
}
