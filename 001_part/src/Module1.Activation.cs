/*
 * Provides raw-memory helpers over native layouts. License vectors are read as three pointers
 * (first, last, end) with 88-byte elements. Narrow and wide strings use a small inline buffer, and
 * the capacity field at offset 20 decides whether the first word is a heap pointer. Fixed offsets
 * also cover license records, activation registry entries and a DOS path made of fixed buffers.
 * Alongside sit managed helpers that build and show the activation HTML pages, show a top-most
 * message box, split names, pick a registry branch cached in g_Access, read nag times and extract
 * tagged values into a dictionary.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Management;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;

internal partial class Module1
{
    /// <summary>
    /// Reads the product code at offset 96, the level code at 100 and the Office version at 104
    /// from the native check object, then forwards them to the managed overload in level, version,
    /// product order.
    /// </summary>
    unsafe static internal SKUActivated CheckWhichSKU(ActivateCheck* self, [MarshalAs(UnmanagedType.U1)] bool fastFNECheck)
    {
        SKUActivated act;

        ProdCode Pc = (ProdCode)(*(int*)((byte*)self + 96));
        OfficeVer Ov = (OfficeVer)(*(int*)((byte*)self + 104));
        LevCode Lc = (LevCode)(*(int*)((byte*)self + 100));

        act = CheckWhichSKU(Lc, Ov, Pc, fastFNECheck);

        return act;
    }

    /// <summary>
    /// Reads the same product-code word at offset 96 that CheckWhichSKU reads.
    /// </summary>
    unsafe static internal ProdCode GetProdCode(ActivateCheck* self)
    {
        return (ProdCode)(*(int*)((byte*)self + 96));
    }

    unsafe static internal LevCode GetLevCode(ActivateCheck* self)
    {
        return (LevCode)(*(int*)((byte*)self + 100));
    }

    /// <summary>
    /// Element count is the byte distance from the first pointer (offset 0) to the last pointer
    /// (offset 4) divided by the 88-byte element size; for example first 0x1000 and last 0x1108
    /// give 264 / 88 = 3.
    /// </summary>
    unsafe static internal uint LicenseVectorSize(std.LicenseVector* self)
    {
        return (uint)((*(int*)((byte*)self + 4) - *(int*)self) / 88);
    }

    unsafe static internal void DestroyLicenseVector(std.LicenseVector* self)
    {
        TidyLicenseVector(self);
    }

    /// <summary>
    /// Nulling first, last and end gives an empty vector whose size and capacity both compute to 0;
    /// the allocator, pair and value constructors below use the same three-word reset.
    /// </summary>
    unsafe static internal std.LicenseVector* ConstructLicenseVector(std.LicenseVector* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;

        return self;
    }

    unsafe static internal std.WideString* WideStringAppend(std.WideString* self, [MarshalAs(UnmanagedType.U2)] char _Ch)
    {
        WideStringPushBack(self, _Ch);
        return self;
    }

    /// <summary>
    /// The end iterator is the data start plus the size stored at offset 16. A capacity of 16 or
    /// more means the first word points to heap storage; below that the characters live inline in
    /// the object itself.
    /// </summary>
    unsafe static internal std.NarrowStringConstIterator* NarrowStringEnd(std.NarrowString* self, std.NarrowStringConstIterator* result)
    {
        std.NarrowStringVal* val = (std.NarrowStringVal*)self;
        sbyte* data = (sbyte*)val;

        if (*(uint*)((byte*)val + 20) >= 16)
            data = *(sbyte**)val;

        *(sbyte**)result = data + *(int*)((byte*)val + 16);
        return result;
    }

    /// <summary>
    /// Mutable-iterator twin of the overload above, with the same inline-or-heap choice.
    /// </summary>
    unsafe static internal std.NarrowStringIterator* NarrowStringEnd(std.NarrowString* self, std.NarrowStringIterator* result)
    {
        std.NarrowStringVal* val = (std.NarrowStringVal*)self;
        sbyte* data = (sbyte*)val;

        if (*(uint*)((byte*)val + 20) >= 16)
            data = *(sbyte**)val;

        *(sbyte**)result = data + *(int*)((byte*)val + 16);
        return result;
    }

    /// <summary>
    /// The vector's three words are first (offset 0), last (offset 4, one past the final element)
    /// and end (offset 8, one past allocated storage); these accessors return the address of a word
    /// so callers can read or update it.
    /// </summary>
    unsafe static internal FNELicense** LicenseVectorLast(std.LicenseVectorAlloc* self)
    {
        return (FNELicense**)((byte*)self + 4);
    }

    unsafe static internal FNELicense** LicenseVectorFirst(std.LicenseVectorAlloc* self)
    {
        return (FNELicense**)self;
    }

    unsafe static internal std.LicenseVectorAlloc* ConstructLicenseVectorAlloc(std.LicenseVectorAlloc* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Moves the iterator's pointer back by _Off bytes with no bounds check, so the caller must
    /// keep it inside the string.
    /// </summary>
    unsafe static internal std.NarrowStringConstIterator* NarrowIteratorSubtract(std.NarrowStringConstIterator* self, int _Off)
    {
        *(sbyte**)self -= _Off;
        return self;
    }

    unsafe static internal std.NarrowStringIterator* NarrowIteratorSubtract(std.NarrowStringIterator* self, int _Off)
    {
        *(sbyte**)self -= _Off;
        return self;
    }

    /// <summary>
    /// Resets to the empty inline state: size 0 and capacity 7. That is the largest capacity kept
    /// inline, since WideStringValData switches to the heap pointer at 8 and above.
    /// </summary>
    unsafe static internal void WideStringInitEmpty(std.WideString* self)
    {
        std.WideStringVal* val = (std.WideStringVal*)self;
        *(int*)((byte*)val + 16) = 0;
        *(int*)((byte*)val + 20) = 7;
        *(char*)val = '\0';
    }

    /// <summary>
    /// Copies the old characters, appends _Ch and writes a terminator, so _New_ptr must hold at
    /// least _Old_size + 2 characters; memcpy takes a byte count, hence the factor 2.
    /// </summary>
    unsafe static internal void WideStringGrowByCopy(std.WideStringGrowByLambda* self, char* _New_ptr, char* _Old_ptr, uint _Old_size, [MarshalAs(UnmanagedType.U2)] char _Ch)
    {
        memcpy(_New_ptr, _Old_ptr, _Old_size * 2);
        _New_ptr[_Old_size] = _Ch;
        _New_ptr[_Old_size + 1] = '\0';
    }

    /// <summary>
    /// The length comes from wcslen, so _Ptr must be null-terminated; the terminator itself is not
    /// counted.
    /// </summary>
    unsafe static internal std.WideString* WideStringAssign(std.WideString* self, char* _Ptr)
    {
        uint count = wcslen(_Ptr);
        return WideStringAssign(self, _Ptr, count);
    }

    /// <summary>
    /// Writes _Count characters plus a terminator, so the buffer needs room for _Count + 1
    /// characters.
    /// </summary>
    unsafe static internal void WideStringReallocateForCopy(std.WideStringReallocateForLambda* self, char* _New_ptr, uint _Count, char* _Ptr)
    {
        memcpy(_New_ptr, _Ptr, _Count * 2);
        _New_ptr[_Count] = '\0';
    }

    /// <summary>
    /// Takes over all 24 bytes of the source, including its heap pointer. It then puts the source
    /// back into the empty inline state, so only this object owns that buffer and destroying the
    /// source frees nothing.
    /// </summary>
    unsafe static internal void WideStringMoveConstruct(std.WideString* self, std.WideString* _Right, std.TrueTag tag)
    {
        memcpy(self, _Right, 24);

        std.WideStringVal* right = (std.WideStringVal*)_Right;
        *(int*)((byte*)right + 16) = 0;
        *(int*)((byte*)right + 20) = 7;
        *(char*)right = '\0';
    }

    unsafe static internal FNELicense** LicenseVectorEnd(std.LicenseVectorAlloc* self)
    {
        return (FNELicense**)((byte*)self + 8);
    }

    unsafe static internal FNELicense** LicenseVectorLastConst(std.LicenseVectorAlloc* self)
    {
        return (FNELicense**)((byte*)self + 4);
    }

    unsafe static internal FNELicense** LicenseVectorFirstConst(std.LicenseVectorAlloc* self)
    {
        return (FNELicense**)self;
    }

    unsafe static internal std.LicenseVectorVal* GetLicenseVectorVal(std.LicenseVectorAlloc* self)
    {
        return (std.LicenseVectorVal*)self;
    }

    unsafe static internal std.LicenseAllocator* GetLicenseAllocator(std.LicenseVectorAlloc* self)
    {
        return (std.LicenseAllocator*)self;
    }

    unsafe static internal void DestroyLicenseVectorAlloc(std.LicenseVectorAlloc* self)
    {
    }

    /// <summary>
    /// Capacity measures to the end word at offset 8 instead of last, so for a well-formed vector
    /// it is never less than LicenseVectorSize.
    /// </summary>
    unsafe static internal uint LicenseVectorCapacity(std.LicenseVector* self)
    {
        return (uint)((*(int*)((byte*)self + 8) - *(int*)self) / 88);
    }

    /// <summary>
    /// Frees _Count elements of 88 bytes each.
    /// </summary>
    unsafe static internal void DeallocateLicenses(std.LicenseAllocator* self, FNELicense* _Ptr, uint _Count)
    {
        DeallocateBytes(_Ptr, _Count, 88);
    }

    /// <summary>
    /// Returns the heap pointer when capacity is at least 8, otherwise the inline buffer inside the
    /// object.
    /// </summary>
    unsafe static internal char* WideStringValData(std.WideStringVal* self)
    {
        char* p = (char*)self;
        if (*(uint*)((byte*)self + 20) >= 8)
            p = *(char**)self;
        return p;
    }

    /// <summary>
    /// Advances by _Off bytes without a bounds check; a negative offset moves backwards.
    /// </summary>
    unsafe static internal std.NarrowStringConstIterator* NarrowIteratorAdd(std.NarrowStringConstIterator* self, int _Off)
    {
        *(sbyte**)self += _Off;
        return self;
    }

    unsafe static internal std.NarrowStringIterator* NarrowIteratorAdd(std.NarrowStringIterator* self, int _Off)
    {
        *(sbyte**)self += _Off;
        return self;
    }

    unsafe static internal std.LicenseVectorVal* GetPairVal(std.LicenseVectorPair* self)
    {
        return (std.LicenseVectorVal*)self;
    }

    unsafe static internal std.LicenseAllocator* GetPairAllocator(std.LicenseVectorPair* self)
    {
        return (std.LicenseAllocator*)self;
    }

    unsafe static internal FNELicense** LicenseVectorEndConst(std.LicenseVectorAlloc* self)
    {
        return (FNELicense**)((byte*)self + 8);
    }

    unsafe static internal std.LicenseVectorVal* GetLicenseVectorValConst(std.LicenseVectorAlloc* self)
    {
        return (std.LicenseVectorVal*)self;
    }

    unsafe static internal std.LicenseVectorVal* GetPairValConst(std.LicenseVectorPair* self)
    {
        return (std.LicenseVectorVal*)self;
    }

    static internal void NoOp()
    {
    }

    unsafe static internal std.WideStringAllocator* ForwardWideStringAllocator(std.WideStringAllocator* _Arg)
    {
        return _Arg;
    }

    unsafe static internal std.WideString* ForwardWideString(std.WideString* _Arg)
    {
        return _Arg;
    }

    unsafe static internal std.NarrowStringVal* AddressOfNarrowStringVal(std.NarrowStringVal* _Val)
    {
        return _Val;
    }

    unsafe static internal sbyte* ForwardCharPointer(sbyte* _Ptr)
    {
        return _Ptr;
    }

    unsafe static internal std.LicenseVectorPair* ConstructLicenseVectorPair(std.LicenseVectorPair* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Grows the string by _Size_increase characters and stores _Ch at the old end. Example: size
    /// 7, capacity 7 and an increase of 1 give a new size of 8. The new capacity comes from
    /// WideStringCalculateGrowth, and newCapacity + 1 characters are allocated to leave room for
    /// the terminator.
    /// </summary>
    unsafe static internal std.WideString* WideStringReallocateGrowBy(std.WideString* self, uint _Size_increase, std.WideStringGrowByLambda _Fn, [MarshalAs(UnmanagedType.U2)] char _Ch)
    {
        std.WideStringVal* val = (std.WideStringVal*)self;
        uint oldSize = *(uint*)((byte*)val + 16);

        // Subtracting first keeps the check itself from overflowing when oldSize + _Size_increase
        // would wrap past the maximum.
        if (WideStringMaxSize(self) - oldSize < _Size_increase)
            ThrowLengthError();

        uint newSize = oldSize + _Size_increase;
        uint oldCapacity = *(uint*)((byte*)val + 20);
        uint newCapacity = WideStringCalculateGrowth(self, newSize);
        char* newPtr = (char*)AllocateBytes(newCapacity + 1, 2, true);

        *(int*)((byte*)val + 16) = (int)newSize;
        *(int*)((byte*)val + 20) = (int)newCapacity;

        // An old capacity of 8 or more means the old data was on the heap, so it is copied out and
        // its oldCapacity + 1 characters are released.
        if (oldCapacity >= 8)
        {
            char* oldPtr = *(char**)val;
            memcpy(newPtr, oldPtr, oldSize * 2);
            newPtr[oldSize] = _Ch;
            newPtr[oldSize + 1] = '\0';
            DeallocateBytes(oldPtr, oldCapacity + 1, 2);
        }
        else
        {
            // Inline data is copied out of the object before the new pointer is stored at offset
            // 0, because that store overwrites the first inline characters.
            memcpy(newPtr, val, oldSize * 2);
            newPtr[oldSize] = _Ch;
            newPtr[oldSize + 1] = '\0';
        }
        *(char**)val = newPtr;

        return self;
    }

    /// <summary>
    /// Replaces the contents with _New_size characters taken from _Ptr, placed in a freshly
    /// allocated buffer sized by WideStringCalculateGrowth.
    /// </summary>
    unsafe static internal std.WideString* WideStringReallocateFor(std.WideString* self, uint _New_size, std.WideStringReallocateForLambda _Fn, char* _Ptr)
    {
        if (_New_size > WideStringMaxSize(self))
            ThrowLengthError();

        std.WideStringVal* val = (std.WideStringVal*)self;
        uint oldCapacity = *(uint*)((byte*)val + 20);
        uint newCapacity = WideStringCalculateGrowth(self, _New_size);
        char* newPtr = (char*)AllocateBytes(newCapacity + 1, 2, true);

        *(int*)((byte*)val + 16) = (int)_New_size;
        *(int*)((byte*)val + 20) = (int)newCapacity;

        // Copying before the old heap buffer is released means _Ptr may point into the string's
        // own current contents.
        memcpy(newPtr, _Ptr, _New_size * 2);
        newPtr[_New_size] = '\0';

        if (oldCapacity >= 8)
            DeallocateBytes(*(char**)val, oldCapacity + 1, 2);
        *(char**)val = newPtr;

        return self;
    }

    unsafe static internal std.WideStringVal* AddressOfWideStringVal(std.WideStringVal* _Val)
    {
        return _Val;
    }

    unsafe static internal std.LicenseVectorVal* ConstructLicenseVectorVal(std.LicenseVectorVal* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    unsafe static internal std.LicenseAllocator* ConstructLicenseAllocator(std.LicenseAllocator* self)
    {
        return self;
    }

    unsafe static internal uint NarrowStringCapacity(std.NarrowString* self)
    {
        return *(uint*)((byte*)self + 20);
    }

    /// <summary>
    /// Resolves the right string's character pointer (heap when capacity is 16 or more, else
    /// inline) and its size at offset 16, then delegates to the pointer-and-count overload.
    /// </summary>
    unsafe static internal std.NarrowString* NarrowStringInsert(std.NarrowString* self, uint _Off, std.NarrowString* _Right)
    {
        std.NarrowStringVal* right = (std.NarrowStringVal*)_Right;
        sbyte* data = (sbyte*)right;

        if (*(uint*)((byte*)right + 20) >= 16)
            data = *(sbyte**)right;

        return NarrowStringInsert(self, _Off, data, *(uint*)((byte*)right + 16));
    }

    unsafe static internal std.WideStringAllocator* GetWideStringAllocator(std.WideStringAllocator* self)
    {
        return self;
    }

    unsafe static internal FNELicense* ForwardLicensePointer(FNELicense* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Copies the user info block at offset 48, the strings at 24 and 0, the 64-bit values at 144
    /// and 160 and the three single bytes at 152 to 154.
    /// </summary>
    unsafe static internal void ActivationRegEntryAssign(ActivationRegEntry* self, ActivationRegEntry* rhs)
    {
        UserInfoAssign((UserInfo*)((byte*)self + 48), (UserInfo*)((byte*)rhs + 48));
        NarrowStringAssign((std.NarrowString*)((byte*)self + 24), (std.NarrowString*)((byte*)rhs + 24));
        NarrowStringAssign((std.NarrowString*)self, (std.NarrowString*)rhs);
        *(long*)((byte*)self + 144) = *(long*)((byte*)rhs + 144);
        *((byte*)self + 152) = *((byte*)rhs + 152);
        *((byte*)self + 153) = *((byte*)rhs + 153);
        *((byte*)self + 154) = *((byte*)rhs + 154);
        *(long*)((byte*)self + 160) = *(long*)((byte*)rhs + 160);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe static internal bool ActivationRegEntryEquals(ActivationRegEntry* self, ActivationRegEntry* rhs)
    {
        // Equality looks only at the string at offset 24, the bytes at 152 and 154 and the 64-bit
        // values at 144 and 160. The string at offset 0, the user info and the byte at 153 play no
        // part.
        return NarrowStringEquals((std.NarrowString*)((byte*)self + 24), (std.NarrowString*)((byte*)rhs + 24))
            && *((byte*)self + 152) == *((byte*)rhs + 152)
            && *(long*)((byte*)self + 144) == *(long*)((byte*)rhs + 144)
            && *((byte*)self + 154) == *((byte*)rhs + 154)
            && *(long*)((byte*)self + 160) == *(long*)((byte*)rhs + 160);
    }

    /// <summary>
    /// Assigns four consecutive narrow strings, each 24 bytes wide.
    /// </summary>
    unsafe static internal void UserInfoAssign(UserInfo* self, UserInfo* rhs)
    {
        NarrowStringAssign((std.NarrowString*)self, (std.NarrowString*)rhs);
        NarrowStringAssign((std.NarrowString*)((byte*)self + 24), (std.NarrowString*)((byte*)rhs + 24));
        NarrowStringAssign((std.NarrowString*)((byte*)self + 48), (std.NarrowString*)((byte*)rhs + 48));
        NarrowStringAssign((std.NarrowString*)((byte*)self + 72), (std.NarrowString*)((byte*)rhs + 72));
    }

    /// <summary>
    /// Picks heap or inline storage by the capacity at offset 20 and builds a managed string by
    /// reading up to the first null byte. The size field at offset 16 is not consulted, so an
    /// embedded null ends the result early.
    /// </summary>
    unsafe static internal string GetString(std.NarrowString* str)
    {
        sbyte* p = (sbyte*)str;
        if (*(uint*)((byte*)str + 20) >= 16)
            p = *(sbyte**)str;
        return new string(p);
    }

    /// <summary>
    /// Wide counterpart: heap storage starts at capacity 8, and the copy likewise stops at the
    /// first null character.
    /// </summary>
    unsafe static internal string wGetString(std.WideString* str)
    {
        char* p = (char*)str;
        if (*(uint*)((byte*)str + 20) >= 8)
            p = *(char**)str;
        return new string(p);
    }

    /// <summary>
    /// Each page is a modified copy of a template. The final page embeds the file names of the fax
    /// and email pages, so those two are built first. If any step returns a null or empty path, the
    /// method returns without showing anything.
    /// </summary>
    internal static void CreateAndShowActivationHTMLPage(string filename, string name, string version,
                                           string serial, string company, string email, string actcode)
    {
        // first make the one for fax
        string mod_fax_file = null;
        string mod_email_file = null;
        string final_file = null;

        mod_fax_file = CreateModifiedActivationHTMLPage("registerproductfax.html", name, version,
                                           serial, company, email, "", "", actcode);
        if (String.IsNullOrEmpty(mod_fax_file)) return;

        // then for email
        mod_email_file = CreateModifiedActivationHTMLPage("registerproductemail.html", name, version,
                                           serial, company, email, "", "", actcode);
        if (String.IsNullOrEmpty(mod_email_file)) return;

        // finally for the last one which incorporates the paths to the other html files
        final_file = CreateModifiedActivationHTMLPage(filename, name, version,
                                           serial, company, email, Path.GetFileName(mod_fax_file), Path.GetFileName(mod_email_file), actcode);
        if (String.IsNullOrEmpty(final_file)) return;

        // and show the last one!
        ShowWebPage(final_file, false);
    }

    /// <summary>
    /// A hidden top-most form is passed as the owner so the message box appears above other
    /// windows; the form is disposed once the box returns the user's choice.
    /// </summary>
    internal static System.Windows.Forms.DialogResult ccShowMessageBox(string s1, string s2,
          System.Windows.Forms.MessageBoxButtons buttons,
          System.Windows.Forms.MessageBoxIcon icon,
          System.Windows.Forms.MessageBoxDefaultButton defaultButton)
    {
        System.Windows.Forms.Form f = null;
        f = new Form();
        f.TopMost = true;
        DialogResult t = MessageBox.Show(f, s1, s2, buttons, icon, defaultButton);
        f.Dispose();
        return t;
    }

    /// <summary>
    /// Splits at the last space of the trimmed name. Example: "first middle last" gives fname
    /// "first middle" and lname "last"; a name with no space gives i = -1, an empty fname and the
    /// whole name as lname. A null name throws from Trim.
    /// </summary>
    internal static void NameSplit(string name, ref string fname, ref string lname)
    {
        string trimmedname = null;

        //trim the spaces off of the full name (if there are any)
        trimmedname = name.Trim();

        //find the last space (if any) in the full name
        int i = trimmedname.LastIndexOf(' ');

        //found a space? Split into first parts and last name
        if (i > 0)
            fname = trimmedname.Substring(0, i);
        else
            fname = "";
        lname = trimmedname.Substring(i + 1);
    }

    /// <summary>
    /// g_Access caches the result: 1 selects HKLM, 2 selects HKCU and 3 means no writeable branch,
    /// returning null. Any other value probes HKLM and then HKCU with CheckForWriteableKey and
    /// stores the outcome, so the probe runs only until g_Access holds 1, 2 or 3.
    /// </summary>
    internal static RegistryKey GetWriteableRegistryBranch()
    {
        RegistryKey retval;

        switch (g_Access)
        {
            case 1:
                retval = Registry.LocalMachine;
                break;
            case 2:
                retval = Registry.CurrentUser;
                break;
            case 3:
                retval = null;
                break;
            default:
                if (CheckForWriteableKey(Registry.LocalMachine))
                {
                    g_Access = 1;
                    retval = Registry.LocalMachine;
                }
                else if (CheckForWriteableKey(Registry.CurrentUser))
                {
                    g_Access = 2;
                    retval = Registry.CurrentUser;
                }
                else
                {
                    g_Access = 3;
                    retval = null;
                }
                break;
        }
        return retval;
    }

    /// <summary>
    /// Search order follows hkcu_first: true tries HKCU then HKLM, false tries HKLM then HKCU.
    /// Returns null when neither hive has the subkey.
    /// </summary>
    internal static RegistryKey OpenSubkeyIfDataExists(string pathname, [MarshalAs(UnmanagedType.U1)] bool hkcu_first)
    {
        RegistryKey retval;
        RegistryKey gkt = null;
        RegistryKey lkm = null;

        if (hkcu_first)
        {
            gkt = Registry.CurrentUser.OpenSubKey(pathname);
            if (gkt != null)
                return gkt;
        }
        lkm = Registry.LocalMachine.OpenSubKey(pathname);
        if(lkm != null || hkcu_first)
        {
            retval = lkm;
        }
        else
        {
            retval = Registry.CurrentUser.OpenSubKey(pathname);
        }
        return retval;
    }
    
    /// <summary>
    /// A "HKLM\" or "HKCU\" prefix selects the hive and is stripped (5 characters); a path with no
    /// prefix is opened under HKLM as given. OpenSubKey without a writable flag opens the key
    /// read-only.
    /// </summary>
    internal static RegistryKey OpenSubkeyReadonly(string pathname)
    {
        string local_pathname = null;
        RegistryKey hive = null;

        hive = null;
        local_pathname = pathname;
        if(local_pathname.StartsWith("HKLM\\"))
        {
            hive = Microsoft.Win32.Registry.LocalMachine;
            local_pathname = local_pathname.Substring(5);
        }
        else if(local_pathname.StartsWith("HKCU\\"))
        {
            hive = Microsoft.Win32.Registry.CurrentUser;
            local_pathname = local_pathname.Substring(5);
        }
        else
        {
            hive = Microsoft.Win32.Registry.LocalMachine;
        }
        return (hive == null) ? null : hive.OpenSubKey(local_pathname);
    }

    /// <summary>
    /// Reads "FNECallHome" when FNECallHome is true, otherwise "RegistrationNag", from the key
    /// OpenNagSecurityKey opens for ver. A missing key, or a stored time of -1 or 1, yields -1 in
    /// the call-home case and 0 in the nag case; the key is closed before any stored value is
    /// returned.
    /// </summary>
    internal static long GetNagTime(OfficeVer ver, [MarshalAs(UnmanagedType.U1)] bool FNECallHome)
    {
        RegistryKey key = null;
        long retval;
        string tmr = null;

        key = OpenNagSecurityKey(ver);
        if (key == null)
            return (FNECallHome ? -1: 0);
        
        tmr = (FNECallHome ? "FNECallHome": "RegistrationNag");
        retval = GetTimeFromOpenKey(key, tmr, true);
        key.Close();
        if (retval == -1 || retval == 1)
            return (FNECallHome ? -1: 0);
        else
            return retval;
    }

    /// <summary>
    /// Extracts the trimmed text between the first "&lt;keyword&gt;" and the first
    /// "&lt;/keyword&gt;" in value. Example: keyword "code" and value "&lt;code&gt; AB12
    /// &lt;/code&gt;" give start 0 + 6 = 6 and the entry "AB12". Removing the key first lets a
    /// repeated keyword replace the old entry, since Dictionary.Add throws on a duplicate. Nothing
    /// changes when either tag is absent.
    /// </summary>
    internal static void FillIfPresent(
        System.Collections.Generic.Dictionary<string, string> response,
        string keyword, string value)
    {
        int start_start = 0;
        int end_start = 0;
        string open_keyword = null;
        string close_keyword = null;

        open_keyword = "<" + keyword + ">";
        start_start = value.IndexOf(open_keyword);
        if (start_start != -1)
        {
            close_keyword = "</" + keyword + ">";
            end_start = value.IndexOf(close_keyword);
            if (end_start != -1)
            {
                start_start += (keyword.Length + 2);
                response.Remove(keyword);
                response.Add(keyword, value.Substring(start_start, end_start - start_start).Trim());
            }
        }
    }

    /// <summary>
    /// Uses the same inline-or-heap choice as WideStringValData.
    /// </summary>
    unsafe static internal char* WideStringData(std.WideString* str)
    {
        char* p = (char*)str;
        if (*(uint*)((byte*)str + 20) >= 8)
            p = *(char**)str;
        return p;
    }

    /// <summary>
    /// Follows the memcpy_s contract. A zero-byte copy succeeds even with null pointers. A null
    /// destination returns 22 (EINVAL). A null source, or a destination smaller than the source,
    /// first zero-fills the destination and then returns 22, or 34 (ERANGE) when the destination is
    /// too small; errno is set and the invalid-parameter handler runs. Example: destination size 8
    /// and source size 10 clears 8 bytes and returns 34.
    /// </summary>
    unsafe static internal int memcpy_s(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null || _DestinationSize < _SourceSize)
        {
            memset(_Destination, 0, _DestinationSize);
            if (_Source == null)
            {
                *_errno() = 22;
                _invalid_parameter_noinfo();
                return 22;
            }
            if (_DestinationSize < _SourceSize)
            {
                *_errno() = 34;
                _invalid_parameter_noinfo();
                return 34;
            }
            return 22;
        }
        memcpy(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// Two licenses are equal when their name (offset 0) and version (offset 24) strings match; the
    /// flags and date are ignored.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe static internal bool LicenseEquals(FNELicense* self, FNELicense* rhs)
    {
        return NarrowStringEquals((std.NarrowString*)self, (std.NarrowString*)rhs)
            && NarrowStringEquals((std.NarrowString*)((byte*)self + 24), (std.NarrowString*)((byte*)rhs + 24));
    }

    unsafe static internal std.NarrowString* GetLicenseName(FNELicense* self)
    {
        return (std.NarrowString*)self;
    }

    unsafe static internal std.NarrowString* GetLicenseVersion(FNELicense* self)
    {
        return (std.NarrowString*)((byte*)self + 24);
    }

    /// <summary>
    /// The license record holds the success flag at byte 48, the timed-out flag at byte 49 and a tm
    /// date structure at byte 52.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe static internal bool IsLicenseSuccess(FNELicense* self)
    {
        return *((byte*)self + 48) != 0;
    }

    unsafe static internal tm* GetLicenseDateTime(FNELicense* self)
    {
        return (tm*)((byte*)self + 52);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe static internal bool IsLicenseTimedOut(FNELicense* self)
    {
        return *((byte*)self + 49) != 0;
    }

    /// <summary>
    /// Tidies the container embedded at offset 112 first, then runs its base destructor.
    /// </summary>
    unsafe static internal void DestroyLicenseContainerMember(std.LicenseContainer* self)
    {
        TidyLicenseContainer((std.LicenseContainer*)((byte*)self + 112));
        DestroyLicenseContainerBase((std.LicenseContainerBase*)((byte*)self + 112));
    }

    /// <summary>
    /// Byte 0 holds the default-missing-parts flag, and the parts follow as fixed buffers: full
    /// path at 1 (260 bytes), drive at 261 (3 bytes), then directory at 264, base at 520 and
    /// extension at 776 (256 bytes each). Each buffer starts where the previous one ends. The flag
    /// is set before reset, which leaves byte 0 alone.
    /// </summary>
    unsafe static internal DosPath* InitializeDosPath(DosPath* _this, DosPath.DefaultBehaviorType fDefaultMissingParts)
    {
        *(sbyte*)_this = (sbyte)(fDefaultMissingParts == DosPath.DefaultBehaviorType.DEFAULT_BEHAVIOR ? 1 : 0);
        reset(_this);
        return _this;
    }

    /// <summary>
    /// Performs the same setup, then hands the path to SetFullPath to fill the parts.
    /// </summary>
    unsafe static internal DosPath* InitializeDosPath(DosPath* _this, sbyte* path, DosPath.DefaultBehaviorType fDefaultMissingParts)
    {
        *(sbyte*)_this = (sbyte)(fDefaultMissingParts == DosPath.DefaultBehaviorType.DEFAULT_BEHAVIOR ? 1 : 0);
        reset(_this);
        SetFullPath(_this, path);
        return _this;
    }

    unsafe internal static sbyte* GetFullPath(DosPath *_this)
    {
        return (sbyte*)_this + 1;
    }

    unsafe internal static sbyte* GetDrive(DosPath *_this)
    {
        return (sbyte*)_this + 261;
    }

    /// <summary>
    /// Maps the drive letter to a 1-based index regardless of case: "c" gives 'C' - 'A' + 1 = 3,
    /// and an empty drive gives 0.
    /// </summary>
    unsafe internal static int GetDriveLetterIndex(DosPath *_this)
    {
        sbyte drive = *((sbyte*)_this + 261);
        if (drive != 0)
            return toupper(drive) - 'A' + 1;
        return 0;
    }

    unsafe internal static sbyte* GetDir(DosPath *_this)
    {
        return (sbyte*)_this + 264;
    }

    unsafe internal static sbyte* GetBase(DosPath *_this)
    {
        return (sbyte*)_this + 520;
    }

    unsafe internal static sbyte* GetExt(DosPath *_this)
    {
        return (sbyte*)_this + 776;
    }

    /// <summary>
    /// Any unlisted part ID falls back to the full-path buffer.
    /// </summary>
    unsafe internal static sbyte* getPart(DosPath *_this, DosPath.Part partID)
    {
        switch(partID)
        {
        case DosPath.Part.DRIVE:
            return (sbyte*)_this + 261;
        case DosPath.Part.DIR:
            return (sbyte*)_this + 264;
        case DosPath.Part.BASE:
            return (sbyte*)_this + 520;
        case DosPath.Part.EXT:
            return (sbyte*)_this + 776;
        default:
            return (sbyte*)_this + 1;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool isBaseEmpty(DosPath *_this)
    {
        return *((sbyte*)_this + 520) == 0;
    }

    unsafe static internal void SetBase(DosPath *_this, sbyte *s)
    {
        SetPart(_this, DosPath.Part.BASE, s);
    }

    unsafe static internal void SetExt(DosPath *_this, sbyte *s)
    {
        SetPart(_this, DosPath.Part.EXT, s);
    }

    /// <summary>
    /// Empties every part by writing a null at its first byte; the flag at byte 0 is kept.
    /// </summary>
    unsafe internal static void reset(DosPath *_this)
    {
        *((sbyte*)_this + 776) = 0;
        *((sbyte*)_this + 520) = 0;
        *((sbyte*)_this + 264) = 0;
        *((sbyte*)_this + 261) = 0;
        *((sbyte*)_this + 1) = 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool GetDefaultMissingParts(DosPath *_this)
    {
        return *(byte*)_this != 0;
    }

    unsafe internal static void SetDefaultMissingParts(DosPath *_this, [MarshalAs(UnmanagedType.U1)] bool fDefaultMissingParts)
    {
        *(bool*)_this = fDefaultMissingParts;
    }

    unsafe internal static sbyte* getPartConst(DosPath *_this, DosPath.Part partID)
    {
        switch(partID)
        {
        case DosPath.Part.DRIVE:
            return (sbyte*)_this + 261;
        case DosPath.Part.DIR:
            return (sbyte*)_this + 264;
        case DosPath.Part.BASE:
            return (sbyte*)_this + 520;
        case DosPath.Part.EXT:
            return (sbyte*)_this + 776;
        default:
            return (sbyte*)_this + 1;
        }
    }

    /// <summary>
    /// The sizes match the gaps between the offsets getPart returns, so a part no longer than its
    /// size, terminator included, stays inside its own buffer; unlisted IDs get the 260-byte
    /// full-path size.
    /// </summary>
    unsafe internal static uint GetPartSize(DosPath *_this, DosPath.Part partID)
    {
        switch(partID)
        {
        case DosPath.Part.DRIVE:
            return 3;
        case DosPath.Part.DIR:
            return 256;
        case DosPath.Part.BASE:
            return 256;
        case DosPath.Part.EXT:
            return 256;
        default:
            return 260;
        }
    }
}
