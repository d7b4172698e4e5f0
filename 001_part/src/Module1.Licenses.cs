/*
 * Low-level helpers for the activation and licensing layer that read and write native memory
 * layouts directly by byte offset. The layouts are fixed-size path records, vectors of 88-byte
 * license records and 104-byte SKU records stored as begin/end/capacity word triples, and narrow
 * strings with a 16-byte inline buffer. Helper objects hold an activated vector, an applied vector
 * and a current license, and the public readers call ReloadLicenses before touching them.
 * Alongside these are pure mappings between feature names, product and level codes, SKUs, product
 * families and version numbers. There are also setters for registry entries, nag timing,
 * launch-count lookup and an activation cache guarded by the static cacheIsSet flag. Element
 * addresses are read and stored as 32-bit ints, so the offsets assume 4-byte pointers.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

internal partial class Module1
{
    /// <summary>
    /// Copies a 1032-byte DosPath in five runs: the lead byte, 260 bytes from offset 1, 3 bytes
    /// from offset 261, then three 256-byte blocks. It returns target so calls can be chained, and
    /// because copying runs front to back, the two records must not partly overlap.
    /// </summary>
    internal static unsafe DosPath* CopyDosPath(DosPath* target, DosPath* source)
    {
        // Copies DosPath content from source to target
        *(byte*)target = *(byte*)source;

        for (var i = 0u; i < 260u; ++i)
            *(byte*)((nint)target + 1 + i) = *(byte*)((nint)source + 1 + i);
        for (var i = 0u; i < 3u; ++i)
            *(byte*)((nint)target + 261 + i) = *(byte*)((nint)source + 261 + i);
        // The three 256-byte runs are contiguous: 264 + 256 = 520 and 520 + 256 = 776, so the copy
        // ends at byte 1031.
        for (var i = 0u; i < 256u; ++i)
            *(byte*)((nint)target + 264 + i) = *(byte*)((nint)source + 264 + i);
        for (var i = 0u; i < 256u; ++i)
            *(byte*)((nint)target + 520 + i) = *(byte*)((nint)source + 520 + i);
        for (var i = 0u; i < 256u; ++i)
            *(byte*)((nint)target + 776 + i) = *(byte*)((nint)source + 776 + i);

        return target;
    }

    /// <summary>
    /// Writes 1 into the lead byte first and then hands the record to ClearDosPath.
    /// </summary>
    internal static unsafe void InitDosPath(DosPath* path)
    {
        int num = 1;
        *(sbyte*)path = (sbyte)num;
        ClearDosPath(path);
    }

    internal static unsafe void ClearFilename(Filename* filename)
    {
        // The DosPath record sits 4 bytes into a Filename, so only that embedded part is passed on
        // and the leading 4 bytes are left as they were.
        ClearDosPath((DosPath*)((nint)filename + 4 /*offset to DosPath within Filename*/));
    }

    /// <summary>
    /// The returned pointer points into the helper itself, at offset 28. It reflects the state
    /// after this reload and stays usable only while the helper does.
    /// </summary>
    internal static unsafe FNELicense* GetCurrentLicense(FNEActivationHelperBase* helper)
    {
        ReloadLicenses(helper);
        return (FNELicense*)((nint)helper + 28);
    }

    internal static unsafe int GetActivatedLicenseCount(FNEActivationHelperBase* helper)
    {
        ReloadLicenses(helper);
        std.LicenseVector* licenses = (std.LicenseVector*)((nint)helper + 4);
        // The count is (end - begin) / 88, with begin at offset 0 and end at offset 4. For
        // example, begin 0x1000 and end 0x1108 span 264 bytes, which is 3 licenses, and a zeroed
        // vector gives 0.
        return (*(int*)((nint)licenses + 4) - *(int*)licenses) / 88;
    }

    internal static unsafe int GetAppliedLicenseCount(FNEActivationHelperBase* helper)
    {
        ReloadLicenses(helper);
        // The applied vector sits at offset 16, 12 bytes after the activated one at offset 4,
        // because each vector takes three 4-byte words.
        std.LicenseVector* licenses = (std.LicenseVector*)((nint)helper + 16);
        return (*(int*)((nint)licenses + 4) - *(int*)licenses) / 88;
    }

    /// <summary>
    /// Tests the feature name against three fixed feature strings in order. On a match it writes
    /// product and level and returns 1, 2 or 4. With no match it returns 0 and leaves prod and lev
    /// untouched, so callers must check the result before reading them.
    /// </summary>
    internal static unsafe int GetProductAndLevelFromFeature(std.StdString* featureName, ProdCode* prod, LevCode* lev)
    {
        sbyte* coProfe = FNE_Feature_co_profe;
        if (NarrowStringEquals(featureName, coProfe)) { *prod = ProdCode.prodProfessional; *lev = LevCode.prodFull; return 1; }
        sbyte* cdProfe = FNE_Feature_cd_profe;
        if (NarrowStringEquals(featureName, cdProfe)) { *prod = ProdCode.prodWindowsMedia; *lev = LevCode.prodFull; return 2; }
        sbyte* cdPrime = FNE_Feature_cd_prime;
        if (NarrowStringEquals(featureName, cdPrime)) { *prod = ProdCode.prodOpenBabel; *lev = LevCode.prodPerp; return 4; }
        return 0;
    }

    internal static unsafe void SetActivationUrl(FNEActivationHelperBase* helper, std.StdString* inURL)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLicenseActivated(FNEActivationHelperBase* helper, FNELicense* feature)
    {
        // Searches the activated vector at offset 4, the same one GetActivatedLicenseCount counts,
        // but without reloading, so the answer reflects whatever was loaded last.
        return LicenseVectorContains((std.LicenseVector*)((nint)helper + 4), feature);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFeatureActivated(FNEActivationHelperBase* helper, std.LicenseVector* activatedLicenses, std.StdString* featureName)
    {
        // Only the passed activatedLicenses vector is searched, and helper is not read.
        return LicenseVectorHasFeature(activatedLicenses, featureName);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LicenseIteratorNotEqual(std.LicenseConstIterator* iterator, std.LicenseConstIterator* _Right)
    {
        // An iterator is a single 32-bit element address, so comparing that word is the whole
        // comparison.
        return *(int*)iterator != *(int*)_Right ? true : false;
    }

    /// <summary>
    /// There is no end check, so stepping past end yields an address outside the vector.
    /// </summary>
    internal static unsafe std.LicenseConstIterator* LicenseIteratorIncrement(std.LicenseConstIterator* iterator)
    {
        *(int*)iterator += 88; // increment by sizeof(FNELicense)
        return iterator;
    }

    internal static unsafe FNELicense* LicenseIteratorDereference(std.LicenseConstIterator* iterator)
    {
        // The stored word is the element address itself, so dereferencing an end or zeroed
        // iterator gives a pointer that must not be read.
        return (FNELicense*)*(int*)iterator;
    }

    /// <summary>
    /// The result is a null iterator, equal to the begin and end of a zeroed, empty vector.
    /// </summary>
    internal static unsafe std.LicenseConstIterator* InitLicenseIterator(std.LicenseConstIterator* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    /// <summary>
    /// Mutable counterpart with the same 88-byte stride.
    /// </summary>
    internal static unsafe std.LicenseIterator* MutableLicenseIteratorIncrement(std.LicenseIterator* iterator)
    {
        *(int*)iterator += 88;
        return iterator;
    }

    internal static unsafe FNELicense* MutableLicenseIteratorDereference(std.LicenseIterator* iterator)
    {
        return (FNELicense*)*(int*)iterator;
    }

    internal static unsafe FNELicense* GetLicenseAt(std.LicenseVector* licenses, uint _Pos)
    {
        // Computes begin + _Pos × 88 with no range check; for _Pos 2 that is begin + 176. _Pos
        // must be below the element count.
        return (FNELicense*)((nint)(*(void**)licenses) + (int)_Pos * 88);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLicenseVectorEmpty(std.LicenseVector* licenses)
    {
        // The vector is empty exactly when the begin and end words match, which includes a freshly
        // zeroed vector where both are 0.
        return *(int*)licenses == *(int*)((nint)licenses + 4) ? true : false;
    }

    /// <summary>
    /// The end iterator copies the word at offset 4, and the begin overloads below copy the word at
    /// offset 0.
    /// </summary>
    internal static unsafe std.LicenseConstIterator* GetLicenseVectorEnd(std.LicenseVector* licenses, std.LicenseConstIterator* result)
    {
        *(int*)result = *(int*)((nint)licenses + 4);
        return result;
    }

    internal static unsafe std.LicenseIterator* GetLicenseVectorEnd(std.LicenseVector* licenses, std.LicenseIterator* result)
    {
        *(int*)result = *(int*)((nint)licenses + 4);
        return result;
    }

    internal static unsafe std.LicenseConstIterator* GetLicenseVectorBegin(std.LicenseVector* licenses, std.LicenseConstIterator* result)
    {
        *(int*)result = *(int*)licenses;
        return result;
    }

    internal static unsafe std.LicenseIterator* GetLicenseVectorBegin(std.LicenseVector* licenses, std.LicenseIterator* result)
    {
        *(int*)result = *(int*)licenses;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasComponentData(std.kp* holder)
    {
        // Presence is the word at offset 92 being non-zero. GetComponentData does not consult this
        // and always returns the address at offset 16.
        return (*(int*)((nint)holder + 92)) != 0 ? true : false;
    }

    internal static unsafe std.yv* GetComponentData(std.kp* holder)
    {
        return (std.yv*)((nint)holder + 16);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LicenseIteratorEqual(std.LicenseConstIterator* iterator, std.LicenseConstIterator* _Right)
    {
        if (*(int*)iterator == *(int*)_Right)
            return true;
        return false;
    }

    /// <summary>
    /// The container argument is ignored, and the iterator just stores the element address.
    /// </summary>
    internal static unsafe std.LicenseConstIterator* InitLicenseIterator(std.LicenseConstIterator* iterator, FNELicense* _Parg, std._Container_base0* _Pvector)
    {
        *(FNELicense**)iterator = _Parg;
        return iterator;
    }

    internal static unsafe std.LicenseIterator* InitMutableLicenseIterator(std.LicenseIterator* iterator, FNELicense* _Parg, std._Container_base0* _Pvector)
    {
        *(FNELicense**)iterator = _Parg;
        return iterator;
    }

    internal static unsafe std.LicenseAllocator* CopyLicenseAllocator(std.LicenseAllocator* allocator, std.LicenseAllocator* _Al)
    {
        return allocator;
    }

    internal static unsafe std.LicenseAllocator* GetLicenseAllocator(std.LicenseVectorData* data)
    {
        return (std.LicenseAllocator*)data;
    }

    internal static unsafe void InitLicenseVectorData(std.LicenseVectorData* data, std.LicenseAllocator* _Al)
    {
    }

    internal static unsafe std.LicenseAllocator* GetPairAllocator(std.LicenseVectorDataPair* pair)
    {
        return (std.LicenseAllocator*)pair;
    }

    internal static unsafe void CopyLicenseIterator(std.LicenseConstIterator* iterator, std.LicenseConstIterator* source)
    {
    }

    /// <summary>
    /// Takes over the three words of _Right and zeroes them, so only licenses owns the buffer
    /// afterwards and _Right stays a valid empty vector. Without the zeroing, two vectors would
    /// point at one buffer.
    /// </summary>
    internal static unsafe void MoveLicenseVector(std.LicenseVector* licenses, std.LicenseVector* _Right, std.ej tag)
    {
        *(int*)licenses = *(int*)_Right;
        *(int*)((nint)licenses + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)licenses + 8) = *(int*)((nint)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        *(int*)((nint)_Right + 8) = 0;
    }

    internal static unsafe FNELicense* AllocateLicenses(std.LicenseAllocator* allocator, uint _Count)
    {
        // Asks AllocateElements for _Count slots of 88 bytes each. No license is constructed in
        // them yet.
        return (FNELicense*)AllocateElements(_Count, 88u, true);
    }

    internal static unsafe uint GetMaxLicenseCount(std.LicenseAllocator* allocator)
    {
        // The limit is a fixed value that does not depend on the allocator.
        return 48806446u;
    }

    internal static unsafe void SwapLicenseVectorData(std.LicenseVectorData* data, std.LicenseVectorData* _Right)
    {
    }

    internal static unsafe std.OStream* FlushStream(std.OStream* _Ostr)
    {
        // Returns the same stream so the call can be chained.
        OStreamFlush(_Ostr);
        return _Ostr;
    }

    internal static unsafe std.OStream* WriteComponentData(std.OStream* _Ostr, std.yv** _Val)
    {
        // Dereferences once and inserts the pointed-to pointer value.
        return OStreamInsert(_Ostr, *_Val);
    }

    internal static unsafe std.cli* ForwardLicenseVectorPair(std.cli* _Val)
    {
        return _Val;
    }

    internal static unsafe std.cli* MoveLicenseVectorPair(std.cli* _Val)
    {
        return _Val;
    }

    internal static unsafe std.LicenseVector* MoveLicenseVectorRef(std.LicenseVector* _Val)
    {
        return _Val;
    }

    internal static unsafe std.LicenseVector* ForwardLicenseVector(std.LicenseVector* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Zeroes begin, end and capacity, giving an empty vector with no buffer; _Al is not read.
    /// </summary>
    internal static unsafe std.LicenseVectorData* ConstructLicenseVectorData(std.LicenseVectorData* data, std.LicenseAllocator* _Al)
    {
        *(int*)data = 0;
        *(int*)((nint)data + 4) = 0;
        *(int*)((nint)data + 8) = 0;
        return data;
    }

    internal static unsafe FNELicense* MoveLicenseRange(std.LicenseVector* licenses, FNELicense* _First, FNELicense* _Last, FNELicense* _Dest)
    {
        // Moves [_First, _Last) into raw destination memory, passing the vector's own address as
        // the allocator.
        return UninitializedMoveLicenses(_First, _Last, _Dest, (std.LicenseAllocator*)licenses);
    }

    internal static unsafe void SwapLicenseAllocators(std.LicenseAllocator* _Left, std.LicenseAllocator* _Right)
    {
    }

    /// <summary>
    /// Assigns over destination records that are already constructed, stepping both pointers by 88.
    /// It returns the destination end, so two source records advance _Dest by 176 bytes, and an
    /// empty range returns _Dest unchanged.
    /// </summary>
    internal static unsafe FNELicense* CopyLicenseRange(FNELicense* _First, FNELicense* _Last, FNELicense* _Dest, std._General_ptr_iterator_tag tag)
    {
        while (_First != _Last)
        {
            AssignLicense(_Dest, _First);
            _Dest = (FNELicense*)((nint)_Dest + 88);
            _First = (FNELicense*)((nint)_First + 88);
        }
        return _Dest;
    }

    internal static unsafe std.LicenseAllocator* PassLicenseAllocator(std.LicenseAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Zeroes the pair the same way as ConstructLicenseVectorData, so it starts as an empty vector.
    /// </summary>
    internal static unsafe std.LicenseVectorDataPair* ConstructLicenseVectorPair(std.LicenseVectorDataPair* pair, std._One_then_variadic_args_t tag, std.LicenseAllocator* _Val1)
    {
        *(int*)pair = 0;
        *(int*)((nint)pair + 4) = 0;
        *(int*)((nint)pair + 8) = 0;
        return pair;
    }

    internal static unsafe void SwapLicenseAllocators(std.LicenseAllocator* _Left, std.LicenseAllocator* _Right, std.ej tag)
    {
    }

    internal static unsafe FNELicense* ForwardLicense(FNELicense* _Arg)
    {
        return _Arg;
    }

    internal static unsafe FNELicense* UnwrapLicensePointer(FNELicense* _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Stores the pointer in the slot and returns the slot address.
    /// </summary>
    internal static unsafe FNELicense** AssignLicensePointer(FNELicense** _Dest, FNELicense* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static unsafe std.LicenseAllocator* ForwardLicenseAllocator(std.LicenseAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copy-constructs a license in place at _Ptr. If ConstructLicenseCopy throws, delete is called
    /// with the pointer and the exception is then rethrown to the caller.
    /// </summary>
    internal static unsafe void ConstructLicense(std.LicenseAllocator* allocator, FNELicense* _Ptr, FNELicense* _Data)
    {
        FNELicense* ptr = _Ptr;
        try
        {
            ConstructLicenseCopy(ptr, _Data);
        }
        catch
        {
            delete(ptr, _Ptr);
            throw;
        }
    }

    internal static unsafe FNELicense* MoveLicense(FNELicense* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ShowHelpContents(FNEActivationHelperWin* helper, std.StdString* helpFilePath)
    {
        // Converts the path with GetString and opens it through ShowWebPage with false as its
        // second argument.
        ShowWebPage(GetString(helpFilePath), false);
    }

    internal static unsafe std.ios_base* SetFixedNotation(std.ios_base* _Iosbase)
    {
        // setf with a mask replaces only the bits inside 12288 with the matching bits of 8192,
        // leaving other format flags as they were.
        IosBaseSetf(_Iosbase, 8192, 12288);
        return _Iosbase;
    }

    internal static double VersionCodeToVersionDouble(OfficeVer ver)
    {
        // Office2010 maps to 8.0 and each later code steps by 1.0. OfficeNewer and any unlisted
        // value give 0.0.
        switch (ver)
        {
            case OfficeVer.Office97:
                return 3.5;
            case OfficeVer.Office2000:
                return 4.0;
            case OfficeVer.Office2001:
                return 4.5;
            case OfficeVer.OfficeXP:
                return 5.0;
            case OfficeVer.Office2003:
                return 6.0;
            case OfficeVer.Office2007:
                return 7.0;
            case OfficeVer.Office2010:
                return 8.0;
            case OfficeVer.Office2011:
                return 9.0;
            case OfficeVer.Office2013:
                return 10.0;
            case OfficeVer.Office2014:
                return 11.0;
            case OfficeVer.Office2015:
                return 12.0;
            case OfficeVer.Office2016:
                return 13.0;
            case OfficeVer.Office2019:
                return 14.0;
            case OfficeVer.Office2021:
                return 15.0;
            case OfficeVer.Office2024:
                return 16.0;
            case OfficeVer.Office2026:
                return 17.0;
            case OfficeVer.OfficeNewer:
            default:
                return 0.0;
        }
    }

    /// <summary>
    /// Reverses the mapping by cutting at each .5 boundary: 12.0 is not below 11.5 but is below
    /// 12.5, so it gives Office2015. Anything under 8.5, including 0.0 and older values such as
    /// 3.5, gives Office2010, so OfficeNewer does not round-trip. NaN fails every test and gives
    /// OfficeNewer.
    /// </summary>
    internal static OfficeVer VersionDoubleToVersionCode(double ver)
    {
        if (ver < 8.5) return OfficeVer.Office2010;
        if (ver < 9.5) return OfficeVer.Office2011;
        if (ver < 10.5) return OfficeVer.Office2013;
        if (ver < 11.5) return OfficeVer.Office2014;
        if (ver < 12.5) return OfficeVer.Office2015;
        if (ver < 13.5) return OfficeVer.Office2016;
        if (ver < 14.5) return OfficeVer.Office2019;
        if (ver < 15.5) return OfficeVer.Office2021;
        if (ver < 16.5) return OfficeVer.Office2024;
        if (ver < 17.5) return OfficeVer.Office2026;
        return OfficeVer.OfficeNewer;
    }

    /// <summary>
    /// Two exact product/level pairs, plus a zero-valued product with level prodPerp, get their own
    /// SKU. Every other combination falls through to SKU_STANDARDLIC.
    /// </summary>
    internal static SKUActivated ProductAndLevelToSKU(ProdCode prod, LevCode lev)
    {
        if (prod == ProdCode.prodProfessional && lev == LevCode.prodFull)
            return SKUActivated.SKU_PROFESSIONAL;
        if (prod == ProdCode.prodWindowsMedia && lev == LevCode.prodFull)
            return SKUActivated.SKU_WINVIEWER;
        // Here the product is matched by its numeric value 0, not by a named member.
        if ((int)prod == 0 && lev == LevCode.prodPerp)
            return SKUActivated.SKU_DEVELOPERSPERP;
        return SKUActivated.SKU_STANDARDLIC;
    }

    /// <summary>
    /// Several codes collapse onto one representative; for example, prodChemAxon and
    /// prodWindowsMedia both map to prodOpenBabel. Most other listed codes map to themselves, and
    /// any unlisted code becomes prodGeneric.
    /// </summary>
    internal static ProdCode ProductCodeToProductFamilyCode(ProdCode prod)
    {
        switch (prod)
        {
            case ProdCode.prodOpenBabel:
            case ProdCode.prodChemAxon:
            case ProdCode.prodWindowsMedia:
                return ProdCode.prodOpenBabel;

            case ProdCode.prodWord:
            case ProdCode.prodWindowsViewer:
                return ProdCode.prodWord;

            case ProdCode.prodPowerPoint:
            case ProdCode.prodFoundation:
                return ProdCode.prodPowerPoint;

            case ProdCode.prodStandard:
                return ProdCode.prodStandard;

            case ProdCode.prodWebX:
            case ProdCode.prodWEBCHEMINFORS:
            case ProdCode.prodProfessional:
                return ProdCode.prodWebX;

            case ProdCode.prodBetaOneOffice:
                return ProdCode.prodBetaOneOffice;
            case ProdCode.prodDocumentProcessingPlus:
                return ProdCode.prodDocumentProcessingPlus;
            case ProdCode.prodDerivative:
                return ProdCode.prodDerivative;
            case ProdCode.prodVirtualCompound:
                return ProdCode.prodVirtualCompound;
            case ProdCode.prodHierarchyUtility:
                return ProdCode.prodHierarchyUtility;
            case ProdCode.prodHierarchyViewer:
                return ProdCode.prodHierarchyViewer;
            case ProdCode.prodHierarchyServerToolkit:
                return ProdCode.prodHierarchyServerToolkit;
            case ProdCode.prodJChem:
                return ProdCode.prodJChem;
            case ProdCode.prodInstrumentLink:
                return ProdCode.prodInstrumentLink;
            case ProdCode.prodSpotfire:
                return ProdCode.prodSpotfire;
            case ProdCode.prodAccelrys:
                return ProdCode.prodAccelrys;

            case ProdCode.prodSTNExpress:
            case ProdCode.prodMoleculeML:
                return ProdCode.prodSTNExpress;

            case ProdCode.prodIDBS:
                return ProdCode.prodIDBS;
            case ProdCode.prodDeepViewInstrumentDataAdapter:
                return ProdCode.prodDeepViewInstrumentDataAdapter;
            case ProdCode.prodExcelPlugin:
                return ProdCode.prodExcelPlugin;
            case ProdCode.prodDataWarrior:
                return ProdCode.prodDataWarrior;
            case ProdCode.prodKnime:
                return ProdCode.prodKnime;
            case ProdCode.prodPDB2MOL:
                return ProdCode.prodPDB2MOL;
            case ProdCode.prodMOL2CSV:
                return ProdCode.prodMOL2CSV;
            case ProdCode.prodLinuxJChem:
                return ProdCode.prodLinuxJChem;
            case ProdCode.prodELNBuilder:
                return ProdCode.prodELNBuilder;
            case ProdCode.prodSwivelPicker:
                return ProdCode.prodSwivelPicker;

            default:
                return ProdCode.prodGeneric;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsValidatedBy(double verToBeChecked, double potentialParentVer)
    {
        // True when the checked version is at most 0.01 above the parent, which absorbs
        // floating-point error. For example, 8.0 against 7.995 gives 7.99 ≤ 7.995, which is true,
        // while 8.0 against 7.98 is false. Any lower checked version also passes.
        return verToBeChecked - 0.01 <= potentialParentVer;
    }

    internal static unsafe std.StdString* ReplaceString(std.StdString* str, uint _Off, uint _N0, sbyte* _Ptr)
    {
        // The length comes from strlen, so _Ptr must be zero-terminated, and its terminator is not
        // inserted.
        uint num = (uint)strlen(_Ptr);
        return NarrowStringReplace(str, _Off, _N0, _Ptr, num);
    }

    /// <summary>
    /// Builds the result in three copies: the first _Off bytes, then _Count new bytes, then the
    /// tail after the _N0 removed bytes together with its terminator. Replacing 2 bytes at offset 2
    /// of "abcdef" with "XYZ" copies "ab", "XYZ", then 6 - 2 - 2 + 1 = 3 bytes "ef\0", giving
    /// "abXYZef".
    /// </summary>
    internal static unsafe void CopyReplacedString(std.NarrowStringReplaceLambda.__l2.cnb* copier, sbyte* _New_ptr, sbyte* _Old_ptr, uint _Old_size, uint _Off, uint _N0, sbyte* _Ptr, uint _Count)
    {
        memcpy(_New_ptr, _Old_ptr, _Off);
        memcpy((void*)((nint)_New_ptr + (int)_Off), _Ptr, _Count);
        memcpy((void*)((nint)_New_ptr + (int)_Off + (int)_Count), (void*)((nint)_Old_ptr + (int)_Off + (int)_N0), _Old_size - _N0 - _Off + 1u);
    }

    /// <summary>
    /// Grows the buffer and writes the replaced text into it in one pass. The text lives inline in
    /// the first 16 bytes while capacity (offset 20) is below 16; otherwise the first word points
    /// to heap storage. Size is at offset 16.
    /// </summary>
    internal static unsafe std.StdString* ReallocateAndReplace(std.StdString* str, uint _Size_increase, std.NarrowStringReplaceLambda.__l2.cnb _Fn, uint _Off, uint _N0, sbyte* _Ptr, uint _Count)
    {
        std.NarrowStringVal* self = (std.NarrowStringVal*)str;
        uint oldSize = (uint)(*(int*)((nint)self + 16));
        // Written as max minus old size so the check itself cannot overflow the way oldSize +
        // _Size_increase could.
        if (NarrowStringMaxSize(str) - oldSize < _Size_increase)
        {
            ThrowStringTooLong();
        }
        uint newSize = oldSize + _Size_increase;
        uint oldCapacity = (uint)(*(int*)((nint)self + 20));
        uint newCapacity = NarrowStringCalculateGrowth(str, newSize);
        // The extra byte holds the terminator, which the tail copy always brings along.
        sbyte* newPtr = (sbyte*)AllocateElements(newCapacity + 1u, 1u, true);
        *(int*)((nint)self + 16) = (int)newSize;
        *(int*)((nint)self + 20) = (int)newCapacity;
        // oldCapacity was read before the capacity field was overwritten, so this test still tells
        // where the old text lives.
        if (16u <= oldCapacity)
        {
            sbyte* oldPtr = (sbyte*)*(int*)self;
            memcpy(newPtr, oldPtr, _Off);
            memcpy((void*)((nint)newPtr + (int)_Off), _Ptr, _Count);
            memcpy((void*)((nint)newPtr + (int)_Off + (int)_Count), (void*)((nint)oldPtr + (int)_Off + (int)_N0), oldSize - _N0 - _Off + 1u);
            // The old heap block is released with the same capacity + 1 it was allocated with, and
            // only after all copies from it are finished.
            DeallocateElements(oldPtr, oldCapacity + 1u, 1u);
            *(int*)self = (int)newPtr;
        }
        else
        {
            // In the inline case the text is copied out of the object before the first word is
            // overwritten with the new pointer, because that word is part of the inline buffer.
            memcpy(newPtr, self, _Off);
            memcpy((void*)((nint)newPtr + (int)_Off), _Ptr, _Count);
            memcpy((void*)((nint)newPtr + (int)_Off + (int)_Count), (void*)((nint)self + (int)_Off + (int)_N0), oldSize - _N0 - _Off + 1u);
            *(int*)self = (int)newPtr;
        }

        return str;
    }

    internal static unsafe void SetActivationCode(ActivationRegEntry* entry, std.StdString* ac)
    {
        // The activation code string lives at offset 24 of the entry, after the entry name at
        // offset 0.
        NarrowStringAssign((std.StdString*)((nint)entry + 24), ac);
    }

    /// <summary>
    /// The byte at 152 marks the nag state as present. isTrial goes to 153 and hadExpiredLicense to
    /// 154, the reverse of the parameter order, and tb is stored at 160.
    /// </summary>
    internal static unsafe void SetNagState(ActivationRegEntry* entry, [MarshalAs(UnmanagedType.U1)] bool hadExpiredLicense, [MarshalAs(UnmanagedType.U1)] bool isTrial, long tb)
    {
        *(bool*)((nint)entry + 152) = true;
        *(bool*)((nint)entry + 154) = hadExpiredLicense;
        *(bool*)((nint)entry + 153) = isTrial;
        *(long*)((nint)entry + 160) = tb;
    }

    /// <summary>
    /// The nag time is a separate 64-bit field at offset 144, just before the flags that
    /// SetNagState writes.
    /// </summary>
    internal static unsafe void SetNagTime(ActivationRegEntry* entry, long nt)
    {
        *(long*)((nint)entry + 144) = nt;
    }

    internal static unsafe void SetEntryName(ActivationRegEntry* entry, std.StdString* s)
    {
        NarrowStringAssign((std.StdString*)entry, s);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TimeToNagAgain(long nagtime)
    {
        // nagtime is read as 100-ns ticks from DateTime's zero point. The result is true only once
        // more than two days have passed by local time, so a nag time of noon on one day turns
        // true just after noon two days later. AddTicks throws if the ticks fall outside
        // DateTime's range.
        DateTime fromTC = default(DateTime).AddTicks(nagtime);
        DateTime d = fromTC.AddDays(2.0);
        if (DateTime.Now > d)
            return true;
        return false;
    }

    internal static unsafe void ActCodeEncrypt(byte* @in, byte* @out, int numBytes)
    {
        int num = 0;
        while (num < numBytes)
        {
            *(sbyte*)((nint)@out + num) = -1;
            for (int i = 0; i < numBytes; i++)
            {
                if (num != i)
                {
                    *(sbyte*)((nint)@out + num) = (sbyte)(*(byte*)((nint)@out + num) ^ *(byte*)((nint)@in + i));
                }
            }
            num++;
        }
    }

    internal static unsafe int GetTimebombStatusFromActCode(std.StdString* actcode)
    {
        int result;
        // The timebomb value is extracted from the code first and then classified by
        // GetTimebombStatus.
        result = GetTimebombStatus(GetTimebombFromActCode(actcode));
        return result;
    }

    internal static void BAResetCache()
    {
        // Clearing the flag is enough on its own, because IsActivationCached returns false while
        // the flag is unset, whatever the cached values hold.
        cacheIsSet = false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool BAIsCacheSet()
    {
        return cacheIsSet;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsActivationCached(ProgInfo* whatToActivate, [MarshalAs(UnmanagedType.U1)] bool overrideToUseLegacy)
    {
        // Even with a set cache, browser sign-on combined with the legacy override bypasses it.
        if (!cacheIsSet || mBrowserSignOn && overrideToUseLegacy)
            return false;

        // ProgInfo holds the product at offset 0, level at 4 and version at 8, and all three must
        // match the cached values.
        OfficeVer o = (OfficeVer)(*(int*)((nint)whatToActivate + 8));
        LevCode l = (LevCode)(*(int*)((nint)whatToActivate + 4));
        ProdCode p = (ProdCode)(*(int*)((nint)whatToActivate + 0));
        if (cachedOfficeVer == o && cachedLev == l && cachedProd == p)
            return true;
        return false;
    }

    /// <summary>
    /// Returns -1 when no key or "Launch Count" value is found; otherwise it returns
    /// DecryptLaunchCount applied to the stored number.
    /// </summary>
    internal static int GetLaunchCountValue(ProdCode prod, LevCode level, OfficeVer ver)
    {
        RegistryKey registryKey = null;
        object launchCount = null;
        string text = null;
        text = CreateSecurityKeyString(prod, ver, level);
        registryKey = null;
        launchCount = null;
        // When the writable branch is the current user, the HKCU-prefixed key is tried first. A
        // key without the value is closed and dropped so the fallback below opens afresh.
        if (GetWriteableRegistryBranch() == Registry.CurrentUser)
        {
            registryKey = OpenSubkeyReadonly("HKCU\\" + text);
            if (registryKey != null)
            {
                launchCount = registryKey.GetValue("Launch Count");
                if (launchCount == null)
                {
                    registryKey.Close();
                    registryKey = null;
                }
            }
        }
        if (registryKey == null)
        {
            // The fallback opens the key string without the HKCU prefix.
            registryKey = OpenSubkeyReadonly(text);
            if (registryKey == null)
                return -1;
            launchCount = registryKey.GetValue("Launch Count");
            if (launchCount == null)
            {
                registryKey.Close();
                return -1;
            }
        }
        // Convert.ToInt64 takes the stored integer or numeric string, and the key is closed before
        // decryption.
        long num = Convert.ToInt64(launchCount);
        registryKey.Close();
        return DecryptLaunchCount(num, prod, level, ver);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SkuIteratorNotEqual(std.SkuConstIterator* iterator, std.SkuConstIterator* _Right)
    {
        // SKU iterators use the same single-address scheme as license iterators, with a 104-byte
        // stride.
        return *(int*)iterator != *(int*)_Right ? true : false;
    }

    internal static unsafe SKU_FNELicense* SkuIteratorDereference(std.SkuConstIterator* iterator)
    {
        return (SKU_FNELicense*)*(int*)iterator;
    }

    internal static unsafe std.SkuIterator* GetSkuVectorEnd(std.SkuVector* skus, std.SkuIterator* result)
    {
        *(int*)result = *(int*)((nint)skus + 4);
        return result;
    }

    internal static unsafe std.SkuIterator* GetSkuVectorBegin(std.SkuVector* skus, std.SkuIterator* result)
    {
        *(int*)result = *(int*)skus;
        return result;
    }

    internal static unsafe void AddSkuLicense(std.SkuVector* skus, SKU_FNELicense* _Val)
    {
        SkuVectorPushBack(skus, _Val);
    }

    internal static unsafe void ClearSkuLicenses(std.SkuVector* skus)
    {
        SkuVectorClear(skus);
    }

    /// <summary>
    /// Zeroing all three words makes begin equal end, so iteration over the vector yields nothing.
    /// </summary>
    internal static unsafe std.SkuVector* InitSkuVector(std.SkuVector* skus)
    {
        *(int*)skus = 0;
        *(int*)((nint)skus + 4) = 0;
        *(int*)((nint)skus + 8) = 0;
        return skus;
    }

    internal static unsafe void AddLicense(std.LicenseVector* licenses, FNELicense* _Val)
    {
        LicenseVectorPushBack(licenses, _Val);
    }

    /// <summary>
    /// Each string's data is resolved as in ReallocateAndReplace: inline when capacity is below 16,
    /// otherwise the stored pointer. The search then looks for _Right in str from _Off, using both
    /// sizes at offset 16.
    /// </summary>
    internal static unsafe uint FindString(std.StdString* str, std.StdString* _Right, uint _Off)
    {
        std.NarrowStringVal* right = (std.NarrowStringVal*)_Right;
        std.NarrowStringVal* self = (std.NarrowStringVal*)str;
        sbyte* rPtr = (sbyte*)right;
        if (16u <= (uint)(*(int*)((nint)right + 20)))
        {
            rPtr = (sbyte*)*(int*)right;
        }
        sbyte* aPtr = (sbyte*)self;
        if (16u <= (uint)(*(int*)((nint)self + 20)))
        {
            aPtr = (sbyte*)*(int*)self;
        }
        return TraitsFind(aPtr, (uint)(*(int*)((nint)self + 16)), _Off, rPtr, (uint)(*(int*)((nint)right + 16)));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SkuIteratorEqual(std.SkuConstIterator* iterator, std.SkuConstIterator* _Right)
    {
        return *(int*)iterator == *(int*)_Right ? true : false;
    }

    /// <summary>
    /// Steps by one 104-byte SKU record, with no end check.
    /// </summary>
    internal static unsafe std.SkuConstIterator* SkuIteratorIncrement(std.SkuConstIterator* iterator)
    {
        *(int*)iterator += 104;
        return iterator;
    }

    internal static unsafe std.SkuIterator* InitSkuIterator(std.SkuIterator* iterator, SKU_FNELicense* _Parg, std._Container_base0* _Pvector)
    {
        *(SKU_FNELicense**)iterator = _Parg;
        return iterator;
    }

    internal static unsafe SKU_FNELicense** GetSkuVectorLast(std.SkuVectorAlloc* data)
    {
        // The last pointer is the vector's second word, at offset 4; the first pointer is at
        // offset 0.
        return (SKU_FNELicense**)((nint)data + 4);
    }

    internal static unsafe SKU_FNELicense** GetSkuVectorFirst(std.SkuVectorAlloc* data)
    {
        return (SKU_FNELicense**)data;
    }

    internal static unsafe std.cnh* GetSkuVectorData(std.SkuVectorAlloc* data)
    {
        return (std.cnh*)data;
    }

    internal static unsafe std.cni* GetSkuVectorValue(std.SkuVectorAlloc* data)
    {
        return (std.cni*)data;
    }

    /// <summary>
    /// Same empty-vector zeroing as InitSkuVector.
    /// </summary>
    internal static unsafe std.SkuVectorAlloc* InitSkuVectorData(std.SkuVectorAlloc* data)
    {
        *(int*)data = 0;
        *(int*)((nint)data + 4) = 0;
        *(int*)((nint)data + 8) = 0;
        return data;
    }
}
