/*
 * Gives unsafe helpers for an activation dialog that work on raw native structures through fixed
 * byte offsets. They cover setters for license and registry-entry records, growable arrays of
 * 96-byte licenses and 112-byte SKU licenses, and a string replace that handles overlapping input.
 * Each array is three pointers (first element, end of the used part, end of storage) followed by
 * an allocator at offset 12, and every method recomputes counts from these. Also included are a
 * bit queue on top of a block-mapped deque, and licensing checks: a launch count read from the
 * registry, a two-day nag interval and a cached product match.
 */
using System;
using Microsoft.Win32;

internal unsafe partial class Module1
{
    internal static void SetVendor(FNELicense* self, std.NarrowString* vendorStr)
    {
        // The vendor string sits 28 bytes into the license record and is assigned by value, not by
        // pointer.
        StringAssign((std.NarrowString*)((byte*)self + 28), vendorStr);
    }

    internal static void SetExpired(FNELicense* self, bool* exp)
    {
        *((byte*)self + 56) = *(byte*)exp;
    }

    internal static bool GetActivatedFlag(FNEActivation* self)
    {
        // Any nonzero byte counts as activated, not just 1.
        return *((byte*)self + 4) != 0;
    }

    /// <summary>
    /// Copy-assigns one license array into another, taking the cheapest path that fits the current
    /// storage and reusing constructed elements wherever it can.
    /// </summary>
    internal static std.LicenseVector* AssignLicenses(std.LicenseVector* self, std.LicenseVector* right)
    {
        // Self-assignment is skipped; otherwise the clear and destroy steps below would remove the
        // source before it is copied.
        if (self != right)
        {
            FNELicense** myFirst = (FNELicense**)self;
            FNELicense** myLast = (FNELicense**)((byte*)self + 4);
            FNELicense** myEnd = (FNELicense**)((byte*)self + 8);
            FNELicense** rightFirst = (FNELicense**)right;
            FNELicense** rightLast = (FNELicense**)((byte*)right + 4);

            OrphanAllIterators((std._Container_base0*)self);
            // An empty source clears the target but keeps its storage.
            if (LicenseCount(right) == 0u)
            {
                ClearLicenses(self);
            }
            else if (LicenseCount(right) <= LicenseCount(self))
            {
                // The source fits within the constructed elements: assign over them, then destroy
                // the leftovers from the new end to the old end. For example, copying 2 into 5
                // destroys elements 2 to 4 and sets last to first + 192 bytes.
                FNELicense* newLast = CopyLicenses(*rightFirst, *rightLast, *myFirst);
                DestroyLicenses(self, newLast, *myLast);
                *myLast = (FNELicense*)((byte*)*myFirst + LicenseCount(right) * 96u);
            }
            else if (LicenseCount(right) <= LicenseCapacity(self))
            {
                // The source fits the capacity but not the constructed count. The first
                // LicenseCount(self) elements are assigned over, and the rest are copy-constructed
                // into raw storage starting at the old last.
                FNELicense* mid = (FNELicense*)((byte*)*rightFirst + LicenseCount(self) * 96u);
                CopyLicenses(*rightFirst, mid, *myFirst);
                *myLast = UninitCopyLicenses(self, mid, *rightLast, *myLast);
            }
            else
            {
                // Not enough capacity, so the old elements are destroyed and their storage freed
                // before exactly LicenseCount(right) slots are bought.
                if (*myFirst != null)
                {
                    DestroyLicenses(self, *myFirst, *myLast);
                    // The slot count freed is the capacity, (end - first) / 96, not the element
                    // count.
                    DeallocateLicenses((std.LicenseAllocator*)((byte*)self + 12), *myFirst, (uint)(((byte*)*myEnd - (byte*)*myFirst) / 96));
                }
                if (LicenseVectorBuy(self, LicenseCount(right)))
                {
                    *myLast = UninitCopyLicenses(self, *rightFirst, *rightLast, *myFirst);
                }
            }
        }
        // Returns the target so calls can be chained, as with an assignment operator.
        return self;
    }

    /// <summary>
    /// Appends a copy of val, growing storage by at least one slot when it is full.
    /// </summary>
    internal static void PushBackLicense(std.LicenseVector* self, FNELicense* val)
    {
        FNELicense** myFirst = (FNELicense**)self;
        FNELicense** myLast = (FNELicense**)((byte*)self + 4);
        FNELicense** myEnd = (FNELicense**)((byte*)self + 8);

        // When val lies inside this array, growing could move the storage and leave val dangling.
        // Its index is therefore saved first and the source re-read from the new first pointer
        // afterwards.
        if (IsInsideLicenses(self, AddressOfLicense(val)))
        {
            // Index is the byte distance divided by the 96-byte element size; for example, 288
            // bytes in gives index 3.
            uint index = (uint)(((byte*)AddressOfLicense(val) - (byte*)*myFirst) / 96);
            if (*myLast == *myEnd)
            {
                ReserveLicenses(self, 1u);
            }
            OrphanLicenseRange(self, *myLast, *myLast);
            ConstructLicense((std.LicenseAllocator*)((byte*)self + 12), *myLast, (FNELicense*)((byte*)*myFirst + index * 96u));
            *myLast = (FNELicense*)((byte*)*myLast + 96);
        }
        else
        {
            if (*myLast == *myEnd)
            {
                ReserveLicenses(self, 1u);
            }
            OrphanLicenseRange(self, *myLast, *myLast);
            // Here val is outside the array, so it stays valid after any reallocation and is
            // passed on unchanged.
            bip((std.LicenseAllocator*)((byte*)self + 12), *myLast, val);
            *myLast = (FNELicense*)((byte*)*myLast + 96);
        }
    }

    internal static bool StringEquals(sbyte* left, std.NarrowString* right)
    {
        // Arguments are swapped compared with the caller's order; this is harmless because only
        // equality to zero is tested.
        return StringCompare(right, left) == 0;
    }

    /// <summary>
    /// Picks the pointer category and hands off to the four-argument overload, which copy-assigns
    /// element by element.
    /// </summary>
    internal static FNELicense* CopyLicenses(FNELicense* first, FNELicense* last, FNELicense* dest)
    {
        std._Nonscalar_ptr_iterator_tag category = LicensePointerCategory(first, dest);
        return CopyLicenses(first, last, dest, category);
    }

    internal static FNELicense* UninitCopyLicenses(std.LicenseVector* self, FNELicense* first, FNELicense* last, FNELicense* ptr)
    {
        return UninitializedCopyLicenses(first, last, ptr, (std.LicenseAllocator*)((byte*)self + 12));
    }

    internal static FNELicense* AddressOfLicense(FNELicense* val)
    {
        return val;
    }

    internal static void ConstructLicense(std.LicenseAllocator* alval, FNELicense* dest, FNELicense* src)
    {
        ConstructLicenseAt(alval, dest, ForwardLicense(src));
    }

    /// <summary>
    /// Assigns each source element over an already constructed destination element and returns the
    /// position just past the last one written. An empty range returns dest unchanged.
    /// </summary>
    internal static FNELicense* CopyLicenses(FNELicense* first, FNELicense* last, FNELicense* dest, std._Nonscalar_ptr_iterator_tag category)
    {
        for (; first != last; first = (FNELicense*)((byte*)first + 96))
        {
            AssignLicense(dest, first);
            dest = (FNELicense*)((byte*)dest + 96);
        }
        return dest;
    }

    /// <summary>
    /// Unlike CopyLicenses, the destination here is raw storage, so elements are constructed rather
    /// than assigned.
    /// </summary>
    internal static FNELicense* UninitializedCopyLicenses(FNELicense* first, FNELicense* last, FNELicense* dest, std.LicenseAllocator* al)
    {
        std._Nonscalar_ptr_iterator_tag category = LicensePointerCategory(first, dest);
        return UninitializedCopyLicenses(first, last, dest, al, category);
    }

    internal static FNELicense* ForwardLicense(FNELicense* arg)
    {
        return arg;
    }

    internal static void SetKey(ActivationRegEntry* self, std.NarrowString* ac)
    {
        // The key string is at offset 28 in the registry entry; the name string set by SetName is
        // at offset 0.
        StringAssign((std.NarrowString*)((byte*)self + 28), ac);
    }

    internal static void SetDialogState(ActivationRegEntry* self, bool hadExpiredLicense, bool isTrial, long tb)
    {
        *(sbyte*)((byte*)self + 176) = 1;
        *(bool*)((byte*)self + 178) = hadExpiredLicense;
        *(bool*)((byte*)self + 177) = isTrial;
        *(long*)((byte*)self + 184) = tb;
    }

    internal static void SetLaunchTime(ActivationRegEntry* self, long nt)
    {
        *(long*)((byte*)self + 168) = nt;
    }

    internal static void SetName(ActivationRegEntry* self, std.NarrowString* s)
    {
        StringAssign((std.NarrowString*)self, s);
    }

    /// <summary>
    /// Accepts a tolerance of 0.01 below the parent version. Checking 5.1 against 5.0 gives 5.09
    /// &gt; 5.0, so false; checking 5.0 against 4.995 gives 4.99 &lt;= 4.995, so true.
    /// </summary>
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
        // nagtime is a tick count from year 1 (100 ns units); a value outside the DateTime range
        // makes AddTicks throw ArgumentOutOfRangeException.
        DateTime dt = new DateTime(0).AddTicks(nagtime);
        DateTime nag = dt.AddDays(2);
        // Compared against local time, so a clock change can shorten or extend the two-day wait.
        if (DateTime.Now > nag)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Sets each output byte to 0xFF XORed with every input byte except the one at the same index.
    /// For input {1, 2, 3} the output is {254, 253, 252}, since 255^2^3 = 254. The cost grows with
    /// the square of numBytes, and a count of zero or less writes nothing. Because every output
    /// reads all inputs, aOut must not overlap aIn.
    /// </summary>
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

    /// <summary>
    /// Pulls the timebomb value out of the activation code, then classifies it with
    /// GetTimebombStatus.
    /// </summary>
    internal static int GetTimebombStatusFromActCode(std.NarrowString* actcode)
    {
        long eval = GetTimebombFromActCode(actcode);
        return GetTimebombStatus(eval);
    }

    internal static void BAResetCache()
    {
        // Only clears the flag; the cached version, level and product keep their values until set
        // again.
        cacheIsSet = false;
    }

    internal static bool BAIsCacheSet()
    {
        return cacheIsSet;
    }

    internal static bool BACheckProductLicensed(ProgInfo* whatToActivate, bool overrideToUseLegacy)
    {
        // && binds tighter than ||, so this returns false when nothing is cached, or when browser
        // sign-on is active and the caller asks for the legacy path.
        if (!cacheIsSet || mBrowserSignOn && overrideToUseLegacy)
        {
            return false;
        }

        OfficeVer ver = GetProgramInfoVersion(whatToActivate);
        LevCode lev = GetProgramInfoLevel(whatToActivate);
        ProdCode prod = GetProgramInfoProduct(whatToActivate);

        // True only if all three parts of the program info match the cached values.
        return cachedOfficeVer == ver && cachedLev == lev && cachedProd == prod;
    }

    internal static void DestroySkuLicense(SKU_FNELicense* self)
    {
        // Only the license part at offset 16 of the SKU record is destroyed; the record's memory
        // is not freed here.
        DestroyLicense((FNELicense*)((byte*)self + 16));
    }

    /// <summary>
    /// Reads and decrypts the stored launch count for a product, level and version, returning -1 if
    /// the key or value is missing.
    /// </summary>
    internal static int GetLaunchCountValue(ProdCode prod, LevCode level, OfficeVer ver)
    {

        RegistryKey regKey = null;
        object retrievedVal = null;


        string clsidRegistryKey = CreateSecurityKeyString(prod, ver, level);

        regKey = null;
        retrievedVal = null;
        // With the current-user branch writable, the HKCU-prefixed path is tried first. A key
        // without the value is closed and set to null so the fallback below still runs.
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
            // Fallback path without the HKCU prefix; a missing key or value here ends the lookup
            // with -1.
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

        // Convert.ToInt64 throws on a value that is not numeric, and the key is not closed on that
        // path.
        long actualVal = Convert.ToInt64(retrievedVal);

        regKey.Close();

        // The raw registry number is encoded per product, level and version, so the same three
        // values must be passed to decrypt it.
        return DecryptLaunchCount(actualVal, prod, level, ver);
    }

    internal static std.NarrowString* ReplaceString(std.NarrowString* self, uint off, uint n0, sbyte* ptr)
    {
        // Replacement length comes from the null-terminated ptr.
        return ReplaceString(self, off, n0, ptr, TraitsLength(ptr));
    }

    internal static uint FindString(std.NarrowString* self, std.NarrowString* right, uint off)
    {
        return FindString(self, StringConstData(right), off, StringSize(right));
    }

    /// <summary>
    /// Builds an iterator at the first element; EndSkus does the same from the last pointer at
    /// offset 4.
    /// </summary>
    internal static std.SkuIterator* BeginSkus(std.SkuVector* self, std.SkuIterator* result)
    {
        InitSkuIterator(result, *(SKU_FNELicense**)self, (std._Container_base0*)self);
        return result;
    }

    internal static std.SkuIterator* EndSkus(std.SkuVector* self, std.SkuIterator* result)
    {
        InitSkuIterator(result, *(SKU_FNELicense**)((byte*)self + 4), (std._Container_base0*)self);
        return result;
    }

    internal static void PushBackSku(std.SkuVector* self, SKU_FNELicense* val)
    {
        SKU_FNELicense** myFirst = (SKU_FNELicense**)self;
        SKU_FNELicense** myLast = (SKU_FNELicense**)((byte*)self + 4);
        SKU_FNELicense** myEnd = (SKU_FNELicense**)((byte*)self + 8);

        // Same aliasing guard as PushBackLicense, using the 112-byte element size. For example,
        // 224 bytes in gives index 2.
        if (IsInsideSkus(self, AddressOfSku(val)))
        {
            uint index = (uint)(((byte*)AddressOfSku(val) - (byte*)*myFirst) / 112);
            if (*myLast == *myEnd)
            {
                ReserveSkus(self, 1u);
            }
            OrphanSkuRange(self, *myLast, *myLast);
            ConstructSkuCopy((std.SkuAllocator*)((byte*)self + 12), *myLast, (SKU_FNELicense*)((byte*)*myFirst + index * 112u));
            *myLast = (SKU_FNELicense*)((byte*)*myLast + 112);
        }
        else
        {
            if (*myLast == *myEnd)
            {
                ReserveSkus(self, 1u);
            }
            OrphanSkuRange(self, *myLast, *myLast);
            // Uses ConstructSku rather than ConstructSkuCopy; both end in a copy of val.
            ConstructSku((std.SkuAllocator*)((byte*)self + 12), *myLast, val);
            *myLast = (SKU_FNELicense*)((byte*)*myLast + 112);
        }
    }

    internal static SKU_FNELicense* DereferenceSkuIterator(std.SkuConstIterator* self)
    {
        return *(SKU_FNELicense**)self;
    }

    internal static bool SkuIteratorsDiffer(std.SkuConstIterator* self, std.SkuConstIterator* right)
    {
        return !SkuIteratorsEqual(self, right);
    }

    internal static bool IsInsideSkus(std.SkuVector* self, SKU_FNELicense* ptr)
    {
        SKU_FNELicense* first = *(SKU_FNELicense**)self;
        SKU_FNELicense* last = *(SKU_FNELicense**)((byte*)self + 4);
        // Half-open test: a pointer equal to last, one past the final element, is outside.
        return ptr < last && first <= ptr;
    }

    /// <summary>
    /// count is the number of extra slots needed beyond the current size, not a total.
    /// </summary>
    internal static void ReserveSkus(std.SkuVector* self, uint count)
    {
        uint size = SkuCount(self);
        // Checked as max - count < size so that size + count cannot overflow; for example, size 10
        // and count 1 throws only when the maximum is below 11.
        if (SkuMaxSize(self) - count < size)
        {
            ThrowLengthError(self);
        }
        else
        {
            size = size + count;
            // Reallocates only when the capacity is short, so appending into spare slots never
            // moves elements.
            if (SkuCapacity(self) < size)
            {
                ReallocateSkus(self, GrowSkuCapacityTo(self, size));
            }
        }
    }

    /// <summary>
    /// Returns the array to the empty state: iterators orphaned, elements destroyed, storage freed
    /// and all three pointers nulled.
    /// </summary>
    internal static void TidySkus(std.SkuVector* self)
    {
        SKU_FNELicense** myFirst = (SKU_FNELicense**)self;
        SKU_FNELicense** myLast = (SKU_FNELicense**)((byte*)self + 4);
        SKU_FNELicense** myEnd = (SKU_FNELicense**)((byte*)self + 8);

        // A null first means no storage was ever allocated, so there is nothing to destroy or
        // free, but the pointers are still reset.
        if (*myFirst != null)
        {
            OrphanAllIterators((std._Container_base0*)self);
            DestroySkus(self, *myFirst, *myLast);
            DeallocateSkus((std.SkuAllocator*)((byte*)self + 12), *myFirst, (uint)(((byte*)*myEnd - (byte*)*myFirst) / 112));
        }
        *myFirst = null;
        *myLast = null;
        *myEnd = null;
    }

    internal static void OrphanSkuRange(std.SkuVector* self, SKU_FNELicense* first, SKU_FNELicense* last)
    {
    }

    internal static std.SkuVectorVal* InitSkuVectorValue(std.SkuVectorVal* self, std.SkuAllocator* al)
    {
        // Zeroing the three pointers gives an empty array with no storage, which TidySkus and the
        // capacity math handle as count 0.
        InitSkuAllocator((std.SkuAllocator*)((byte*)self + 12), al);
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static void DestroySkuVectorValue(std.SkuVectorVal* self)
    {
    }

    internal static std.SkuAllocator* InitSkuAllocator(std.SkuAllocator* self)
    {
        return self;
    }

    internal static std.SkuAllocator* InitSkuAllocator(std.SkuAllocator* self, std.SkuAllocator* other)
    {
        return self;
    }

    internal static std.SkuConstIterator* IncrementSkuIterator(std.SkuConstIterator* self)
    {
        *(SKU_FNELicense**)self = (SKU_FNELicense*)((byte*)*(SKU_FNELicense**)self + 112);
        return self;
    }

    internal static bool SkuIteratorsEqual(std.SkuConstIterator* self, std.SkuConstIterator* right)
    {
        CheckSkuIteratorCompat(self, right);
        return *(SKU_FNELicense**)self == *(SKU_FNELicense**)right;
    }

    internal static std.SkuIterator* InitSkuIterator(std.SkuIterator* self, SKU_FNELicense* parg, std._Container_base0* pvector)
    {
        InitSkuConstIterator((std.SkuConstIterator*)self, parg, pvector);
        return self;
    }

    /// <summary>
    /// Replaces n0 characters at off with count characters taken from right at roff, clamping both
    /// lengths to what is available. When right is this string, the move order protects source text
    /// that the tail shift would overwrite.
    /// </summary>
    internal static std.NarrowString* ReplaceString(std.NarrowString* self, uint off, uint n0, std.NarrowString* right, uint roff, uint count)
    {
        // The string's length field is 16 bytes into the object.
        uint* mySize = (uint*)((byte*)self + 16);

        // Offsets equal to the size are allowed and mean the end of the string.
        if (*mySize < off || StringSize(right) < roff)
        {
            ThrowOutOfRange(self);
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
        // Throws if the new length would reach npos; written as a subtraction so the sum cannot
        // overflow.
        if (StringNpos - count <= *mySize - n0)
        {
            ThrowLengthError(self);
        }

        // tailLength is the number of characters after the replaced span, which must shift by
        // count - n0.
        uint tailLength = *mySize - n0 - off;
        uint newSize = *mySize + count - n0;
        if (*mySize < newSize)
        {
            StringGrow(self, newSize, false);
        }

        sbyte* buffer = StringData(self);
        // Different strings: shift the tail first, then copy, since the source cannot be touched
        // by the shift.
        if (self != right)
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
        StringSetSize(self, newSize);
        return self;
    }

    /// <summary>
    /// Capacity and count both come from byte distances divided by 112, the SKU element size.
    /// </summary>
    internal static uint SkuCapacity(std.SkuVector* self)
    {
        return (uint)(((byte*)*(SKU_FNELicense**)((byte*)self + 8) - (byte*)*(SKU_FNELicense**)self) / 112);
    }

    internal static uint SkuCount(std.SkuVector* self)
    {
        return (uint)(((byte*)*(SKU_FNELicense**)((byte*)self + 4) - (byte*)*(SKU_FNELicense**)self) / 112);
    }

    internal static uint SkuMaxSize(std.SkuVector* self)
    {
        return SkuAllocatorMaxSize((std.SkuAllocator*)((byte*)self + 12));
    }

    internal static void DestroySkus(std.SkuVector* self, SKU_FNELicense* first, SKU_FNELicense* last)
    {
        DestroySkuRange(first, last, (std.SkuAllocator*)((byte*)self + 12));
    }

    internal static uint GrowSkuCapacityTo(std.SkuVector* self, uint count)
    {
        uint capacity = SkuCapacity(self);
        // Grows by half the current capacity, or takes 0 if that would pass the maximum, and never
        // goes below the requested count. Capacity 4 gives 6, so a need of 5 gets 6, while a need
        // of 10 gets 10.
        capacity = SkuMaxSize(self) - capacity / 2u < capacity ? 0u : capacity + capacity / 2u;
        if (capacity < count)
        {
            capacity = count;
        }
        return capacity;
    }

    internal static void DeallocateSkus(std.SkuAllocator* self, SKU_FNELicense* ptr, uint count)
    {
        // Element count is ignored; the block is freed as one allocation.
        delete((void*)ptr);
    }

    internal static std.SkuConstIterator* InitSkuConstIterator(std.SkuConstIterator* self, SKU_FNELicense* parg, std._Container_base0* pvector)
    {
        *(SKU_FNELicense**)self = parg;
        AdoptIteratorBase((std._Iterator_base0*)self, (void*)pvector);
        return self;
    }

    internal static void CheckSkuIteratorCompat(std.SkuConstIterator* self, std.SkuConstIterator* other)
    {
    }

    internal static SKU_FNELicense* AllocateSkus(std.SkuAllocator* self, uint count)
    {
        return AllocateSkus(count, null);
    }

    internal static uint SkuAllocatorMaxSize(std.SkuAllocator* self)
    {
        uint count = 38347922u;
        // Returns a fixed limit, and the ternary keeps the result at least 1.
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

    internal static SKU_FNELicense* UninitCopySkus(std.SkuVector* self, SKU_FNELicense* first, SKU_FNELicense* last, SKU_FNELicense* ptr)
    {
        return UninitializedCopySkus(first, last, ptr, (std.SkuAllocator*)((byte*)self + 12));
    }

    internal static void DestroySkuRange(SKU_FNELicense* first, SKU_FNELicense* last, std.SkuAllocator* al)
    {
        std._Nonscalar_ptr_iterator_tag category = SkuPointerCategory(first, last);
        DestroySkuRange(first, last, al, category);
    }

    internal static void ConstructSkuAt(std.SkuAllocator* self, SKU_FNELicense* ptr, SKU_FNELicense* val)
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
        // NullSku always yields null here, so it only selects an overload.
        return UninitializedCopySkus(first, last, dest, al, NullSku(first), category);
    }

    internal static std._Nonscalar_ptr_iterator_tag SkuPointerCategory(SKU_FNELicense* first, SKU_FNELicense* last)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    internal static void DestroySkuRange(SKU_FNELicense* first, SKU_FNELicense* last, std.SkuAllocator* al, std._Nonscalar_ptr_iterator_tag category)
    {
        // Steps by 112 bytes; first and last must come from the same array and be a whole number
        // of elements apart, or the loop never reaches last.
        for (; first != last; first = (SKU_FNELicense*)((byte*)first + 112))
        {
            DestroySkuAt(al, first);
        }
    }

    internal static SKU_FNELicense* NullSku(SKU_FNELicense* ptr)
    {
        return null;
    }

    internal static void DestroySkuAt(std.SkuAllocator* alval, SKU_FNELicense* dest)
    {
        DestroySkuObject(alval, dest);
    }

    internal static void DestroySkuObject(std.SkuAllocator* self, SKU_FNELicense* ptr)
    {
        DestructSku(ptr);
    }

    internal static void ConstructSkuFrom(std.SkuAllocator* alval, SKU_FNELicense* dest, SKU_FNELicense* src)
    {
        ConstructSkuFromAt(alval, dest, PassSku(src));
    }

    internal static void DestructSku(SKU_FNELicense* ptr)
    {
        // Flag 0 destroys in place without freeing, because the array owns the storage.
        DeleteSku(ptr, 0u);
    }

    internal static void* DeleteSku(SKU_FNELicense* self, uint flags)
    {
        DestroySkuLicense(self);
        // Bit 1 of flags also frees the object's own memory.
        if ((flags & 1u) != 0u)
        {
            delete((void*)self);
        }
        return (void*)self;
    }

    internal static SKU_FNELicense* PassSku(SKU_FNELicense* arg)
    {
        return arg;
    }

    internal static std._Container_proxy* InitContainerProxy(std._Container_proxy* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static std._Iterator_base12* InitIteratorBase(std._Iterator_base12* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static void DestroyIteratorBase(std._Iterator_base12* self)
    {
    }

    /// <summary>
    /// Stores l at offset 0 and r at offset 4; the copy overload copies the same two words.
    /// </summary>
    internal static SBlock* InitBlock(SBlock* self, uint l, uint r)
    {
        *(uint*)self = l;
        *(uint*)((byte*)self + 4) = r;
        return self;
    }

    internal static SBlock* InitBlock(SBlock* self, SBlock* roBlock)
    {
        *(int*)self = *(int*)roBlock;
        *(int*)((byte*)self + 4) = *(int*)((byte*)roBlock + 4);
        return self;
    }

    internal static BitQueue* InitBitQueue(BitQueue* self)
    {
        InitBitDeque((std.BitDeque*)self);
        return self;
    }

    internal static void DestroyBitQueue(BitQueue* self)
    {
        DestroyBitDeque((std.BitDeque*)self);
    }

    /// <summary>
    /// Pushes the n low bits of bits, least significant first. Bits 0b101 with n = 3 push 1, 0, 1.
    /// When n exceeds 8, the extra bits are zeros shifted in.
    /// </summary>
    internal static void BitPush(BitQueue* self, byte bits, int n)
    {
        for (int i = 0; i < n; i++)
        {
            BitDequePushBack(self, (byte)(bits & 1));
            bits = (byte)(bits >> 1);
        }
    }

    internal static byte BitPop(BitQueue* self)
    {
        // An empty queue returns 0, the same as a popped zero bit, so callers cannot tell the two
        // apart from the result alone.
        if (IsBitDequeEmpty((std.BitDeque*)self))
        {
            return 0;
        }
        byte front = *BitDequeFront((std.BitDeque*)self);
        BitDequePopFront((std.BitDeque*)self);
        return front;
    }

    internal static uint PTR_TO_UINT32(void* x)
    {
        // The cast keeps only the low 32 bits of the address.
        return (uint)x;
    }

    internal static void csBase64FreeOutput(sbyte* output)
    {
        // Null is accepted and ignored; non-null output is released with array delete.
        if (output != null)
        {
            DeleteArray(output);
        }
    }

    internal static std.NarrowString* AppendChar(std.NarrowString* self, sbyte ch)
    {
        return StringAppend(self, 1u, ch);
    }

    internal static sbyte* CharPointerAt(std.NarrowString* self, uint off)
    {
        return StringConstData(self) + off;
    }

    internal static sbyte* GetCString(std.NarrowString* self)
    {
        return StringCStr(self);
    }

    internal static bool IsBitDequeEmpty(std.BitDeque* self)
    {
        // The element count is at offset 16; the deque is empty only when it is zero.
        return *(int*)((byte*)self + 16) == 0;
    }

    internal static void DestroyBitDequeIterator(std.BitDequeIterator* self)
    {
        DestroyBitDequeConstIterator((std.BitDequeConstIterator*)self);
    }

    internal static void DestroyBitDequeConstIterator(std.BitDequeConstIterator* self)
    {
        DestroyIteratorBase((std._Iterator_base12*)self);
    }

    /// <summary>
    /// Grows the block map of the bit deque by at least count slots while keeping blocks in ring
    /// order, so the start offset at 12 still indexes correctly.
    /// </summary>
    internal static void GrowBitDequeMap(std.BitDeque* self, uint count)
    {
        byte*** map = (byte***)((byte*)self + 4);
        uint* mapSize = (uint*)((byte*)self + 8);
        std.DequeMapAllocator* mapAllocator = (std.DequeMapAllocator*)((byte*)self + 21);

        //guarantee some room at back, also prevent overflow
        if (BitDequeMaxSize(self) / 16u - *mapSize < count)
        {
            ThrowLengthError(self);
        }

        // Grows by half the map size, with at least 8 slots, unless that would pass the limit; a
        // larger request is kept as given.
        uint increment = *mapSize / 2u;
        if (increment < 8u)
        {
            increment = 8u;
        }
        if (count < increment && *mapSize <= BitDequeMaxSize(self) / 16u - increment)
        {
            count = increment;
        }

        // boxOffset is the map slot of the first element, since each block holds 16 elements.
        uint boxOffset = *(uint*)((byte*)self + 12) / 16u;
        byte** newMap = AllocateMap(mapAllocator, *mapSize + count);
        byte** next = newMap + boxOffset;
        // Slots from boxOffset to the old end keep their positions in the new map.
        next = UninitCopyMap(*map + boxOffset, *map + *mapSize, next, mapAllocator);
        // For example, a size 8 map with boxOffset 3 growing by 8: old slots 0 to 2 move to 8 to
        // 10, slots 11 to 15 become null, and new slots 0 to 2 become null.
        if (boxOffset <= count)
        {
            next = UninitCopyMap(*map, *map + boxOffset, next, mapAllocator);
            UninitFillMap(next, count - boxOffset, null, mapAllocator);
            UninitFillMap(newMap, boxOffset, null, mapAllocator);
        }
        else
        {
            // When boxOffset exceeds the growth, only the first count wrapped slots fit after the
            // old end; the rest move to the start of the new map and the gap after them is filled
            // with null.
            UninitCopyMap(*map, *map + count, next, mapAllocator);
            next = UninitCopyMap(*map + count, *map + boxOffset, newMap, mapAllocator);
            UninitFillMap(next, count, null, mapAllocator);
        }

        // Destroys only the old slot range from boxOffset to the end; destroying a block pointer
        // does not free the block, and the blocks now belong to the new map.
        DestroyMapRange(*map + boxOffset, *map + *mapSize, mapAllocator);
        if (*map != null)
        {
            DeallocateMap(mapAllocator, *map, *mapSize);
        }

        *map = newMap;
        *mapSize = *mapSize + count;
    }

    internal static std.ByteAllocator* InitByteAllocator(std.ByteAllocator* self)
    {
        return self;
    }

    internal static std.ByteAllocator* InitByteAllocator(std.ByteAllocator* self, std.ByteAllocator* other)
    {
        return self;
    }

    internal static byte* AllocateBytes(std.ByteAllocator* self, uint count)
    {
        return AllocateBytes(count, null);
    }

    internal static byte* DereferenceBitDequeIterator(std.BitDequeIterator* self)
    {
        return DereferenceBitDequeConstIterator((std.BitDequeConstIterator*)self);
    }

    internal static uint BitDequeMaxSize(std.BitDeque* self)
    {
        return ByteAllocatorMaxSize((std.ByteAllocator*)((byte*)self + 20));
    }

    internal static void DeallocateBytes(std.ByteAllocator* self, byte* ptr, uint count)
    {
        delete((void*)ptr);
    }

    internal static void DeallocateMap(std.DequeMapAllocator* self, byte** ptr, uint count)
    {
        delete((void*)ptr);
    }

    internal static byte** AllocateMap(std.DequeMapAllocator* self, uint count)
    {
        return AllocateMap(count, null);
    }

    internal static std.BitDequeIterator* InitBitDequeIterator(std.BitDequeIterator* self, uint off, std._Container_base12* pdeque)
    {
        InitBitDequeConstIterator((std.BitDequeConstIterator*)self, off, pdeque);
        return self;
    }

    internal static void DeallocateProxy(std.ProxyAllocator* self, std._Container_proxy* ptr, uint count)
    {
        delete((void*)ptr);
    }

    internal static std._Container_proxy* AllocateProxy(std.ProxyAllocator* self, uint count)
    {
        return AllocateProxy(count, null);
    }

    /// <summary>
    /// Maximum is uint.MaxValue, so BitDequeMaxSize is effectively bounded only by 32-bit counts.
    /// </summary>
    internal static uint ByteAllocatorMaxSize(std.ByteAllocator* self)
    {
        uint count = uint.MaxValue;
        return 0u < count ? count : 1u;
    }

    internal static void AdoptBitDequeIterator(std.BitDequeConstIterator* self, std.BitDeque* pdeque)
    {
        AdoptIteratorBase((std._Iterator_base12*)self, (std._Container_base12*)pdeque);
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
        // Map slots are plain pointers, so the scalar category is chosen and copies are raw.
        std._Scalar_ptr_iterator_tag category = MapPointerCategory(first, dest);
        return UninitCopyMap(first, last, dest, al, category);
    }

    internal static void UninitFillMap(byte** first, uint count, byte** val, std.DequeMapAllocator* al)
    {
        std._Scalar_ptr_iterator_tag category = MapPointerCategory(first, first);
        // Fills count slots with val, which is null in GrowBitDequeMap.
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

    internal static std.DequeMapAllocator* InitMapAllocator(std.DequeMapAllocator* self, std.ByteAllocator* other)
    {
        return self;
    }
}
