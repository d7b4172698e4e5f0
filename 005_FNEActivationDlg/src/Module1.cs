/*
 * Provides the low-level string, stream-buffer and license-vector routines that the activation
 * dialog works on through raw pointers and fixed field offsets, plus managed helpers for registry
 * access, HTML activation pages, message boxes and email composition. A license vector is three
 * 32-bit pointers at offsets 0, 4 and 8 (first, last, end of storage) with its allocator at 12,
 * and elements are stepped in 96-byte strides. Growth runs from LicenseVectorPushBack through
 * ReserveLicenses and GrowLicenseCapacityTo to reallocation. Narrow strings keep their length at
 * offset 16 and capacity at 20. GetString and wGetString turn native strings into .NET strings
 * before the managed helpers build URIs or pages from them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Management;
using Microsoft.Win32;

internal partial class Module1
{
    internal  static unsafe void StringBufTidy(std.StringBuf* self)
    {
        // Frees the buffer only when bit 1 of the mode flags at offset 64 marks it as allocated.
        // The freed length runs from eback to epptr when a put area exists, otherwise to egptr, so
        // a read-only buffer is sized by its get area.
        if ((((*(int*)((nint)self + 64)) & 1) != 0))
        {
            sbyte* e;
            if (StreamBufPptr(((std.StreamBuf*)self)) == null)
            {
                e = StreamBufEgptr(((std.StreamBuf*)self));
            }
            else
            {
                e = StreamBufEpptr(((std.StreamBuf*)self));
            }
            DeallocateChars(((std.CharAllocator*)((nint)self + 68)) , StreamBufEback(((std.StreamBuf*)self)) ,((uint)(((nint)e - (nint)StreamBufEback(((std.StreamBuf*)self)))))  );
        }
        // Both areas and the end pointer at 60 are cleared even when nothing was freed, and bit 1
        // is cleared, so running Tidy again cannot free the same block twice.
        StreamBufSetg(((std.StreamBuf*)self) , null , null , null );
        StreamBufSetp(((std.StreamBuf*)self) , null , null );
        *(int*)((nint)self + 60) = 0;
        *(int*)((nint)self + 64) = (*(int*)((nint)self + 64)) &  -2 ;
    }

    /// <summary>
    /// The iterator is just a 32-bit address in its first four bytes once the container is
    /// attached; StringIteratorAdd and StringIteratorSubtract move it by adding a signed offset to
    /// that address.
    /// </summary>
    internal  static unsafe std.NarrowStringIterator* InitStringIterator(std.NarrowStringIterator* self , sbyte* _Parg , std._Container_base0* _Pstring)
    {
        AdoptIteratorBase(((std._Iterator_base0*)self) , (void*) _Pstring);
        *(int*)self = (int)_Parg;
        return(self);
    }
    /// <summary>
    /// Negates the offset and reuses StringIteratorAdd, so subtracting 3 from an iterator at
    /// address 100 gives 97.
    /// </summary>
    internal  static unsafe std.NarrowStringIterator* StringIteratorSubtract(std.NarrowStringIterator* self , int _Off)
    {
        return StringIteratorAdd(self ,  -_Off );
    }
    /// <summary>
    /// Lays out a position as a 64-bit offset at 0, a value at 8 that starts at zero, and the
    /// initial conversion state at 16.
    /// </summary>
    internal  static unsafe std.StreamPos* InitStreamPos(std.StreamPos* self , long _Off)
    {
        *(long*)self = _Off;
        *(long*)((nint)self + 8) = 0L;
        *(int*)((nint)self + 16) = (int)StreamPosInitialState;
        return(self);
    }
    internal  static unsafe long StreamPosOffset(std.StreamPos* self)
    {
        // Adds the 32-bit value at offset 8 to the base offset; for a position fresh from
        // InitStreamPos that part is zero, so the result equals the offset it was built with.
        return (*(long*)self + (*(int*)((nint)self + 8)));
    }
    /// <summary>
    /// Appends up to _Count characters of _Right starting at _Roff, clamped to what remains; _Right
    /// of size 10 with _Roff 7 and _Count 5 appends only 3. An offset past the end throws
    /// out-of-range, and a count that would reach the npos limit throws a length error before
    /// anything is written.
    /// </summary>
    internal  static unsafe std.NarrowString* StringAppend(std.NarrowString* self , std.NarrowString* _Right , uint _Roff , uint _Count)
    {
        if ((StringSize(_Right)) < _Roff)
        {
            ThrowOutOfRange(self);
        }
        uint e = ((StringSize(_Right)) - _Roff);
        if (e < _Count)
        {
            _Count = e;
        }
        if (((uint)(StringNpos - (*(int*)((nint)self + 16)))) <= _Count)
        {
            ThrowLengthError(self);
        }
        if ((0u) < _Count)
        {
            e =((uint)((*(int*)((nint)self + 16)))) + _Count;
            
                // StringData is read after the grow call, so the copy targets the grown buffer at
                // the old length (offset 16), and the new size is set only after the characters
                // are in place.
                if(StringGrow(self , e , false))
            {
                TraitsCopy(((StringData(self) + (*(int*)((nint)self + 16))) ), ((StringConstData(_Right) + (int)_Roff) ), _Count);
                StringSetSize(self , e);
            }
        }
        return self;
    }
    internal  static unsafe std.WideString* AssignWideString(std.WideString* self , std.WideString* _Right)
    {
        return WideStringAssign(self , _Right);
    }
    /// <summary>
    /// Fills the caller's result from the allocator stored at offset 24 of the wide string and
    /// returns that same buffer.
    /// </summary>
    internal  static unsafe std.WideStringAllocator* GetWideStringAllocator(std.WideString* self , std.WideStringAllocator* result)
    {
        InitWideStringAllocator(result , (std.WideStringAllocator*)((nint)self + 24));
        return result;
    }
    /// <summary>
    /// Two branches exist because _Val may point into this vector's own storage. In that case its
    /// index (byte distance from first divided by 96) is taken before reserving, and the source is
    /// read again at first plus index times 96 afterwards; a value 192 bytes past the start is
    /// index 2 and is reread at first + 192.
    /// </summary>
    internal  static unsafe void LicenseVectorPushBack(std.LicenseVector* self , FNELicense* _Val)
    {
        if (IsInsideLicenses(self , LicenseAddress(_Val)))
        {
            uint e =((uint)((((nint)LicenseAddress(_Val) - *(int*)self) / 96)));
            // Reserving happens only when last equals end of storage, meaning every allocated slot
            // is already in use.
            if ((*(int*)((nint)self + 4)) == (*(int*)((nint)self + 8)))
            {
                ReserveLicenses(self , 1u);
            }
            OrphanLicenseRange(self , (FNELicense*)(*(int*)((nint)self + 4)) , (FNELicense*)(*(int*)((nint)self + 4)));
            // The copy is built in place at the last pointer, and last advances by one 96-byte
            // element only after construction.
            ConstructLicenseValue(((std.LicenseAllocator*)((nint)self + 12)) , (FNELicense*)(*(int*)((nint)self + 4)) , ForwardLicensePointer((FNELicense*)(*(int*)self +((int)((e * 96u))))));
           *(int*)((nint)self + 4) = (*(int*)((nint)self + 4) + 96);
        }
        else
        {
            if ((*(int*)((nint)self + 4)) == (*(int*)((nint)self + 8)))
            {
                ReserveLicenses(self , 1u);
            }
            OrphanLicenseRange(self , (FNELicense*)(*(int*)((nint)self + 4)) , (FNELicense*)(*(int*)((nint)self + 4)));
            ConstructLicenseValue(((std.LicenseAllocator*)((nint)self + 12)) , (FNELicense*)(*(int*)((nint)self + 4)) , ForwardLicensePointer(_Val));
            *(int*)((nint)self + 4) = (*(int*)((nint)self + 4) + 96);
        }
    }
    /// <summary>
    /// Begin and end wrap the first and last pointers, so walking from one to the other visits each
    /// constructed license once.
    /// </summary>
    internal  static unsafe std.LicenseIterator* BeginLicenses(std.LicenseVector* self , std.LicenseIterator* result)
    {
        InitLicenseIterator(result , (FNELicense*)(*(int*)self) , (std._Container_base0*)self);
        return result;
    }
    internal  static unsafe std.LicenseIterator* EndLicenses(std.LicenseVector* self , std.LicenseIterator* result)
    {
        InitLicenseIterator(result , (FNELicense*)(*(int*)((nint)self + 4)) , (std._Container_base0*)self);
        return result;
    }
    internal  static unsafe std.LicenseAllocator* GetLicenseAllocator(std.LicenseVector* self , std.LicenseAllocator* result)
    {
        InitLicenseAllocator(result , ((std.LicenseAllocator*)((nint)self + 12)));
        return result;
    }
    /// <summary>
    /// Destroys the elements in [_First, _Last) with the vector's allocator at offset 12; the
    /// storage itself stays allocated.
    /// </summary>
    internal  static unsafe void DestroyLicenses(std.LicenseVector* self , FNELicense* _First , FNELicense* _Last)
    {
        DestroyLicenseRange(_First , _Last , ((std.LicenseAllocator*)((nint)self + 12)));
    }
    /// <summary>
    /// Frees the whole block with delete; the element count is not used.
    /// </summary>
    internal  static unsafe void DeallocateLicenses(std.LicenseAllocator* self , FNELicense* _Ptr , uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Has an empty body, so any two iterators pass.
    /// </summary>
    internal  static unsafe void CheckLicenseIteratorCompat(std.LicenseConstIterator* self , std.LicenseConstIterator* right)
    {
    }
    /// <summary>
    /// Copies the initial characters into a new buffer unless the count is zero or both flags 2 and
    /// 4 are set (value 6). In those cases nothing is allocated and bit 1 stays clear, so
    /// StringBufTidy will free nothing.
    /// </summary>
    internal  static unsafe void StringBufInit(std.StringBuf* self , sbyte* _Ptr , uint _Count , int _State)
    {
        *(int*)((nint)self + 60) = 0;
       *(int*)((nint)self + 64) = _State;
        if ((_Count != 0u) && (((*(int*)((nint)self + 64)) & ((int)6)) != ((int)6)))
        {
            sbyte* e = AllocateChars(((std.CharAllocator*)((nint)self + 68)) , _Count);
            TraitsCopy(e , _Ptr , _Count);
            *(int*)((nint)self + 60) = (int)((e + (int)_Count));
            // Flag 4 clear means the get area covers the whole copy, so reading starts at its
            // first character.
            if (((((*(int*)((nint)self + 64)) & ((int)4))) == 0))
            {
                StreamBufSetg(((std.StreamBuf*)self) , e , e , ((e + (int)_Count)) );
            }
            if (((((*(int*)((nint)self + 64)) & ((int)2))) == 0))
            {
                sbyte* f;
                // Flag 16 puts the write position at the end of the copied text so writes append;
                // without it writes start at the front and overwrite.
                if (((((*(int*)((nint)self + 64)) & ((int)16))) != 0))
                {
                    f = ((e + (int)_Count));
                }
                else
                {
                    f = e;
                }

                StreamBufSetp(((std.StreamBuf*)self) , e ,f ,((e + (int)_Count)) );
                // A buffer with a put area but no get area still gets an empty get area at the
                // start of the buffer.
                if (StreamBufGptr(((std.StreamBuf*)self)) == null)
                {
                    StreamBufSetg(((std.StreamBuf*)self) , e , null , e );
                }
            }
            *(int*)((nint)self + 64) = ((*(int*)((nint)self + 64)) | ((int)1));
        }
    }
    /// <summary>
    /// Translates open-mode bits into the flags tested by StringBufInit: missing bit 1 gives 4,
    /// missing bit 2 gives 2, bit 8 passes through as 8 and bit 4 becomes 16. Mode 3 therefore
    /// yields 0, a buffer that is both readable and writable, while mode 1 yields 2.
    /// </summary>
    internal  static unsafe int StringBufGetMode(std.StringBuf* self , int _Mode)
    {
        int e = 0;
        if ((_Mode & 1) == 0)
        {
            e = e |(int) ((int)4);
        }
        if ((_Mode & 2) == 0)
        {
            e = e |(int) ((int)2);
        }
        if ((_Mode & 8) != 0)
        {
            e = e |(int) ((int)8);
        }
        if ((_Mode & 4) != 0)
        {
            e = e |(int) ((int)16);
        }
        return e;
    }
    internal  static unsafe std.NarrowStringIterator* StringIteratorAdd(std.NarrowStringIterator* self , int _Off)
    {
       *(int*)self = *(int*)self + _Off;
        return self;
    }
    internal  static unsafe FNELicense* DereferenceLicenseIterator(std.LicenseIterator* self)
    {
        // Both iterator operations forward to the const-iterator overloads, so mutable and const
        // iterators share one representation.
        return DereferenceLicenseIterator(((std.LicenseConstIterator*)self));
    }
    internal  static unsafe std.LicenseIterator* IncrementLicenseIterator(std.LicenseIterator* self)
    {
        IncrementLicenseIterator(((std.LicenseConstIterator*)self));
        return self;
    }
    internal  static unsafe std.WideString* WideStringAssign(std.WideString* self , std.WideString* _Right)
    {
        // Assigns all of _Right by passing offset 0 and npos as the count.
        return WideStringAssign(self , _Right , 0u ,WideStringNpos );
    }
    /// <summary>
    /// Tests whether _Ptr lies in [data, data + length). The length at offset 16 counts characters
    /// and each wide character is 2 bytes, so a length of 5 covers 10 bytes. A null pointer is
    /// never inside.
    /// </summary>
    internal  static unsafe bool WideStringInside(std.WideString* self , char* _Ptr)
    {
        bool e = false;
        if ((_Ptr != null) && ((nuint)WideStringData(self) <= (nuint)_Ptr) && ((nuint)_Ptr < (nuint)((nint)WideStringData(self) + *(int*)((nint)self + 16) * 2)))
        {
            e = true;
        }
        else
        {
            e = false;
        }
        return e;
    }
    /// <summary>
    /// Half-open test against first (offset 0) and last (offset 4), so a pointer into unused
    /// capacity counts as outside.
    /// </summary>
    internal  static unsafe bool IsInsideLicenses(std.LicenseVector* self , FNELicense* _Ptr)
    {
        int e;
        if (((nuint)_Ptr < (uint)(*(int*)((nint)self + 4))) && ((uint)(*(int*)self) <= (nuint)_Ptr))
        {
            e = 1;
        }
        else
        {
            e = 0;
        }
        return (e != 0);
    }
    /// <summary>
    /// Makes room for _Count more elements beyond the current count. It returns early when the
    /// capacity already suffices, and otherwise reallocates to the size chosen by
    /// GrowLicenseCapacityTo.
    /// </summary>
    internal  static unsafe void ReserveLicenses(std.LicenseVector* self , uint _Count)
    {
        uint e = LicenseCount(self);
        // Comparing the maximum minus _Count with the count avoids computing count plus _Count
        // before the limit check.
        if ((LicenseMaxSize(self) - _Count) < e)
        {
            ThrowLengthError(self);
            return;
        }
        e = (e + _Count);
        if (e <= LicenseCapacity(self))
        {
            return;
        }
       ReallocateLicenses(self , GrowLicenseCapacityTo(self ,((uint)(e))) );
    }
    internal  static unsafe void OrphanLicenseRange(std.LicenseVector* self , FNELicense* first , FNELicense* last)
    {
    }
    internal  static unsafe std.LicenseIterator* InitLicenseIterator(std.LicenseIterator* self , FNELicense* _Parg , std._Container_base0* _Pvector)
    {
        InitLicenseConstIterator(((std.LicenseConstIterator*)self) , _Parg , _Pvector);
        return(self);
    }
    /// <summary>
    /// Capacity is the byte span from first to end of storage divided by the 96-byte element size;
    /// 480 bytes gives 5.
    /// </summary>
    internal  static unsafe uint LicenseCapacity(std.LicenseVector* self)
    {
        return ((uint)(((*(int*)((nint)self + 8) - *(int*)self) / 96)) );
    }
    internal  static unsafe uint LicenseMaxSize(std.LicenseVector* self)
    {
        return LicenseAllocatorMaxSize(((std.LicenseAllocator*)((nint)self + 12)));
    }
    /// <summary>
    /// Proposes 1.5 times the current capacity and returns the larger of that and _Count. Capacity
    /// 4 proposes 6, so a request for 5 gets 6, while capacity 0 proposes 0 and the request wins.
    /// If adding half would pass the maximum size, the proposal drops to 0 and _Count is used.
    /// </summary>
    internal  static unsafe uint GrowLicenseCapacityTo(std.LicenseVector* self , uint _Count)
    {
        uint e = LicenseCapacity(self);
        uint l;
        if ((LicenseMaxSize(self) - (e / 2u)) < e)
        {
            l = 0u;
        }
        else
        {
            l =((uint)((e + (e / 2u))));
        }

       e = l;
        if (e < _Count)
        {
            e = _Count;
        }
        return e;
    }
    /// <summary>
    /// Ignores self and calls the two-argument allocation overload with null as its second
    /// argument.
    /// </summary>
    internal  static unsafe FNELicense* AllocateLicenses(std.LicenseAllocator* self , uint _Count)
    {
        return AllocateLicenses(_Count , null);
    }
    /// <summary>
    /// The constant is nonzero, so the fallback to 1 is never taken and the result is always
    /// 44739242.
    /// </summary>
    internal  static unsafe uint LicenseAllocatorMaxSize(std.LicenseAllocator* self)
    {
        uint e = 44739242u;
        uint l;
        if (0u < e)
        {
            l = e;
        }
        else
        {
            l = 1u;
        }
        return l;
    }
    /// <summary>
    /// Equality and inequality both rest on StringCompare returning zero.
    /// </summary>
    internal  static unsafe bool StringNotEquals(std.NarrowString* _Left , std.NarrowString* _Right)
    {
        bool d = false;
        if (StringEquals(_Left , _Right) == false)
        {
            d = true;
        }
        else
        {
            d = false;
        }
        return d;
    }
    internal  static unsafe bool StringEquals(std.NarrowString* _Left , std.NarrowString* _Right)
    {
        bool d = false;
        if ((StringCompare(_Left , _Right) == 0))
        {
            d = true;
        }
        else
        {
            d = false;
        }
        return d;
    }
    internal  static unsafe bool StringEquals(std.NarrowString* _Left , sbyte* _Right)
    {
        bool d = false;
        if ((StringCompare(_Left , _Right) == 0))
        {
            d = true;
        }
        else
        {
            d = false;
        }
        return d;
    }
    /// <summary>
    /// The forwarding helpers in this group return their argument unchanged.
    /// </summary>
    internal  static unsafe std.WideStringAllocator* ForwardWideStringAllocator(std.WideStringAllocator* _Arg)
    {
        return _Arg;
    }
    internal  static unsafe std.WideString* ForwardWideString(std.WideString* _Arg)
    {
        return _Arg;
    }
    internal  static unsafe std.LicenseVector* ForwardLicenseVector(std.LicenseVector* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// WideStringAllocatorsEqual and LicenseAllocatorsEqual always return true, so both differ
    /// checks always return false.
    /// </summary>
    internal  static unsafe bool WideStringAllocatorsDiffer(std.WideStringAllocator* _Left , std.WideStringAllocator* _Right)
    {
        bool d = false;
        if ((WideStringAllocatorsEqual(_Left , _Right) == false))
        {
            d = true;
        }
        else
        {
            d = false;
        }
        return d;
    }
    internal  static unsafe bool LicenseAllocatorsDiffer(std.LicenseAllocator* _Left , std.LicenseAllocator* _Right)
    {
        bool d = false;
        if ((LicenseAllocatorsEqual(_Left , _Right) == false))
        {
            d = true;
        }
        else
        {
            d = false;
        }
        return d;
    }
    internal  static unsafe FNELicense* ForwardLicensePointer(FNELicense* _Arg)
    {
        return _Arg;
    }
    internal  static unsafe FNELicense* LicenseAddress(FNELicense* _Val)
    {
        return _Val;
    }
    internal  static unsafe void ConstructLicenseValue(std.LicenseAllocator* _Alval, FNELicense* _Pdest, FNELicense* _Src)
    {
        ConstructLicenseValueAt(_Alval , _Pdest, ForwardLicensePointer(_Src));
    }
    /// <summary>
    /// LicensePointerCategory always returns a default tag, which selects the element-by-element
    /// overload below.
    /// </summary>
    internal  static unsafe void DestroyLicenseRange(FNELicense* _First , FNELicense* _Last , std.LicenseAllocator* _Al)
    {
        std._Nonscalar_ptr_iterator_tag d = LicensePointerCategory(_First , _Last);
        DestroyLicenseRange(_First , _Last , _Al , d);
    }
    internal  static unsafe FNELicense* CopyLicenseRange(FNELicense* _First , FNELicense* _Last , FNELicense* _Dest)
    {
        FNELicense* d;
        std._Nonscalar_ptr_iterator_tag e = LicensePointerCategory(_First , _Dest);
        d = CopyLicenseRange(_First , _Last , _Dest , e);
        return(d);
    }
    /// <summary>
    /// Copy-constructs [_First, _Last) into raw storage at _Ptr using the vector's allocator at
    /// offset 12.
    /// </summary>
    internal  static unsafe FNELicense* LicenseVectorUninitCopy(std.LicenseVector* self , FNELicense* _First , FNELicense* _Last , FNELicense* _Ptr)
    {
        return UninitializedCopyLicenseRange(_First , _Last , _Ptr , ((std.LicenseAllocator*)((nint)self + 12)));
    }
    /// <summary>
    /// Passes offset 0 and the maximum count; the five-argument overload clamps that count to
    /// _Right's size.
    /// </summary>
    internal  static unsafe std.NarrowString* StringInsert(std.NarrowString* self , uint _Off , std.NarrowString* _Right)
    {
        return StringInsert(self , _Off , _Right , 0u ,uint.MaxValue );
    }
    /// <summary>
    /// Inserts the whole null-terminated _Ptr, with its length measured by TraitsLength.
    /// </summary>
    internal  static unsafe std.NarrowString* StringInsert(std.NarrowString* self , uint _Off , sbyte* _Ptr)
    {
        return StringInsert(self , _Off , _Ptr , TraitsLength(_Ptr));
    }
    internal  static unsafe uint StringCapacity(std.NarrowString* self)
    {
        return ((uint)((*(int*)((nint)self + 20))) );
    }
    /// <summary>
    /// Requests below the current length are ignored, and a request equal to the current capacity
    /// returns early. Otherwise StringGrow is called with true as its third argument and the saved
    /// length is written back, so reserving never changes the content length.
    /// </summary>
    internal  static unsafe void StringReserve(std.NarrowString* self , uint _Newcap)
    {
        if (((uint)((*(int*)((nint)self + 16)))) <= _Newcap)
        {
            if ((((*(int*)((nint)self + 20)) != _Newcap)) == false)
            {
                return;
            }
            uint e =((uint)((*(int*)((nint)self + 16))));
            if (StringGrow(self , _Newcap , true))
            {
                StringSetSize(self , e);
            }
        }
    }
    /// <summary>
    /// Opens a gap of _Count characters at _Off by moving the tail right, then fills it. Offsets
    /// past either string's size throw out-of-range, and a length at the limit throws a length
    /// error. Inserting 2 characters at offset 1 into a 4-character string moves 3 characters from
    /// index 1 to index 3, giving length 6.
    /// </summary>
    internal  static unsafe std.NarrowString* StringInsert(std.NarrowString* self , uint _Off , std.NarrowString* _Right , uint _Roff , uint _Count)
    {
        if ((((uint)(*(int*)((nint)self + 16))) < _Off) || ((StringSize(_Right)) < _Roff))
        {
            ThrowOutOfRange(self);
        }
        uint e = ((StringSize(_Right)) - _Roff);
        if (e < _Count)
        {
            _Count = e;
        }
        // Minus one minus the length is the room left in a 32-bit unsigned size; any count at or
        // above it is rejected.
        if (((uint)(-1 - (*(int*)((nint)self + 16)))) <= _Count)
        {
            ThrowLengthError(self);
        }
        uint f;
        if ((0u) < _Count)
        {
            e =((uint)((*(int*)((nint)self + 16)))) + _Count;
            
                if(StringGrow(self , e , false))
            {
                TraitsMove((StringData(self) + ((int)(_Off + _Count))) ,(StringData(self) + (int)_Off) , (uint)(((*(int*)((nint)self + 16)) - _Off)));
                // When a string is inserted into itself, the tail move has already shifted the
                // source: if it started after the insertion point it now lies _Count further
                // right. With _Off 1, _Roff 3 and _Count 2 the characters are read from index 5.
                if (self == _Right)
                {
                    if (_Off < _Roff)
                    {
                        f =((uint)((_Roff + _Count)));
                    }
                    else
                    {
                        f =((uint)((_Roff)));
                    }

                    // A move is used because source and destination are in the same buffer and may
                    // overlap.
                    TraitsMove(((StringData(self) + (int)_Off) ) , ((StringData(self) + (int)f)) , _Count);
                }
                else
                {
                    TraitsCopy(((StringData(self) + (int)_Off) ) , ((StringConstData(_Right) + (int)_Roff)) , _Count);
                }

                StringSetSize(self , e);
            }
        }
        return self;
    }
    internal  static unsafe std.NarrowString* ForwardString(std.NarrowString* _Arg)
    {
        return _Arg;
    }
    internal  static unsafe bool WideStringAllocatorsEqual(std.WideStringAllocator* self , std.WideStringAllocator* right)
    {
        return true;
    }
    internal  static unsafe bool LicenseAllocatorsEqual(std.LicenseAllocator* self , std.LicenseAllocator* right)
    {
        return true;
    }
    /// <summary>
    /// Returns a default tag whatever pointers are passed; the tag only picks the loop-based
    /// overloads.
    /// </summary>
    internal  static unsafe std._Nonscalar_ptr_iterator_tag LicensePointerCategory(FNELicense* _First , FNELicense* _Last)
    {
        std._Nonscalar_ptr_iterator_tag f;
        std._Nonscalar_ptr_iterator_tag l = default(std._Nonscalar_ptr_iterator_tag);
        f = l;
        return(f);
    }
    /// <summary>
    /// Destroys each element from _First up to but not including _Last in 96-byte steps; an empty
    /// range does nothing.
    /// </summary>
    internal  static unsafe void DestroyLicenseRange(FNELicense* _First , FNELicense* _Last , std.LicenseAllocator* _Al , std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        while (_First != _Last)
        {
            DestroyLicenseAt(_Al , _First);
            _First =((FNELicense*)(((nint)_First + 96)));
        }
    }
    /// <summary>
    /// Assigns element by element into already constructed slots and returns the slot just past the
    /// last one written, which callers can use as a new end.
    /// </summary>
    internal  static unsafe FNELicense* CopyLicenseRange(FNELicense* _First , FNELicense* _Last , FNELicense* _Dest , std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        while (_First != _Last)
        {
            AssignLicense(_Dest , PassLicense(_First));
            _Dest =((FNELicense*)(((nint)_Dest + 96)));
            _First =((FNELicense*)(((nint)_First + 96)));
        }
        return _Dest;
    }
    /// <summary>
    /// Copies into raw storage at _Dest through UninitializedCopyLicenses, passing the allocator,
    /// the null pointer from NullLicense and the default tag.
    /// </summary>
    internal  static unsafe FNELicense* UninitializedCopyLicenseRange(FNELicense* _First , FNELicense* _Last , FNELicense* _Dest , std.LicenseAllocator* _Al)
    {
        FNELicense* d;
        std._Nonscalar_ptr_iterator_tag e = LicensePointerCategory(_First , _Dest);
        d = UninitializedCopyLicenses(_First , _Last , _Dest , _Al , NullLicense(_First) , e);
        return(d);
    }
    internal  static unsafe void DestroyLicenseAt(std.LicenseAllocator* _Alval, FNELicense* _Pdest)
    {
        DestroyLicenseObject(_Alval , _Pdest);
    }
    internal  static unsafe FNELicense* PassLicense(FNELicense* _Arg)
    {
        return _Arg;
    }
    internal  static unsafe FNELicense* NullLicense(FNELicense* _Ptr)
    {
        return (FNELicense*)0;
    }
    internal  static unsafe void DestroyLicenseObject(std.LicenseAllocator* self, FNELicense* _Ptr)
    {
        DestructLicense(_Ptr);
    }
    internal  static unsafe void DestructLicense(FNELicense* _Ptr)
    {
        DeleteLicense(_Ptr , 0u);
    }
    /// <summary>
    /// DestroyLicense always runs, but memory is released only when bit 1 of flags is set.
    /// DestructLicense passes 0, so destroying a vector element leaves its storage to the vector.
    /// </summary>
    internal  static unsafe void* DeleteLicense(FNELicense* self , uint flags)
    {
        DestroyLicense(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self);
        }
        return (void*)self;
    }
    /// <summary>
    /// Copies the user info block at 56 and the strings at 28 and 0, then the 64-bit values at 168
    /// and 184 and the three bytes at 176 to 178, field by field.
    /// </summary>
    internal  static unsafe void ActivationRegEntryAssign(ActivationRegEntry* self , ActivationRegEntry* rhs)
    {
        UserInfoAssign((UserInfo*)((nint)self + 56) , ((UserInfo*)((nint)rhs + 56)));
        StringAssign(((std.NarrowString*)((nint)self + 28)) , ((std.NarrowString*)((nint)rhs + 28)));
        StringAssign(((std.NarrowString*)self) , ((std.NarrowString*)rhs));
        *(long*)((nint)self + 168) = *(long*)((nint)rhs + 168);
        *(byte*)((nint)self + 176) = *(byte*)((nint)rhs + 176);
        *(byte*)((nint)self + 177) = *(byte*)((nint)rhs + 177);
        *(byte*)((nint)self + 178) = *(byte*)((nint)rhs + 178);
        *(long*)((nint)self + 184) = *(long*)((nint)rhs + 184);
    }
    /// <summary>
    /// Compares the string at 28, the bytes at 176 and 178 and the 64-bit values at 168 and 184.
    /// The string at 0, the user info at 56 and the byte at 177 are ignored, so entries differing
    /// only there compare equal.
    /// </summary>
    internal  static unsafe bool ActivationRegEntryEquals(ActivationRegEntry* self , ActivationRegEntry* rhs)
    {
        bool e = false;
        if (StringEquals(((std.NarrowString*)((nint)self + 28)) , ((std.NarrowString*)((nint)rhs + 28))) && ((*(byte*)((nint)self + 176)) == (*(byte*)((nint)rhs + 176))) && ((*(long*)((nint)self + 168)) == (*(long*)((nint)rhs + 168))) && ((*(byte*)((nint)self + 178)) == (*(byte*)((nint)rhs + 178))) && ((*(long*)((nint)self + 184)) == (*(long*)((nint)rhs + 184))))
        {
            e = true;
        }
        else
        {
            e = false;
        }
        return e;
    }
    /// <summary>
    /// Copies four strings spaced 28 bytes apart, at offsets 0, 28, 56 and 84.
    /// </summary>
    internal  static unsafe void UserInfoAssign(UserInfo* self , UserInfo* rhs)
    {
        StringAssign(((std.NarrowString*)self) , ((std.NarrowString*)rhs));
        StringAssign(((std.NarrowString*)((nint)self + 28)) , ((std.NarrowString*)((nint)rhs + 28)));
        StringAssign(((std.NarrowString*)((nint)self + 56)) , ((std.NarrowString*)((nint)rhs + 56)));
        StringAssign(((std.NarrowString*)((nint)self + 84)) , ((std.NarrowString*)((nint)rhs + 84)));
    }
    /// <summary>
    /// Builds a managed string from the C string of the narrow string, reading up to the first zero
    /// byte.
    /// </summary>
    internal  static unsafe string GetString(std.NarrowString* str)
    {
        return new string(StringCStr(str));
    }
    internal  static unsafe string wGetString(std.WideString* str)
    {
        return new string(GetWideChars(str));
    }

    /// <summary>
    /// The fax and email variants are built first because the main page is given their file names.
    /// Each step returns on a null or empty result, so a failure at any stage shows nothing. Only
    /// the file names, not full paths, reach the main page, which is then opened with ShowWebPage.
    /// </summary>
    internal static  void CreateAndShowActivationHTMLPage(string filename , string name , string version , string serial , string company , string email , string actcode)
    {
        string fileNoForm;
        string fileEmail;
        string fileFAX = null;
        fileEmail = null;
        fileNoForm = null;
        fileFAX = CreateModifiedActivationHTMLPage("registerproductfax.html" , name , version , serial , company , email , "" , "" , actcode);
        if (string.IsNullOrEmpty(fileFAX))
        {
            return;
        }
        fileEmail = CreateModifiedActivationHTMLPage("registerproductemail.html" , name ,version , serial , company , email , "" , "" , actcode);
        if (string.IsNullOrEmpty(fileEmail))
        {
            return;
        }
        fileNoForm = CreateModifiedActivationHTMLPage(filename , name , version , serial , company ,email , Path.GetFileName(fileFAX) , Path.GetFileName(fileEmail) , actcode);
        if (string.IsNullOrEmpty(fileNoForm))
        {
            return;
        }
        ShowWebPage(fileNoForm , false);
    }
    /// <summary>
    /// The TopMost owner form, which is never shown, makes the message box appear above other
    /// windows; the form is disposed once the box closes.
    /// </summary>
    internal  static DialogResult ShowTopMostMessageBox(string s1 , string s2 , MessageBoxButtons buttons , MessageBoxIcon icon , MessageBoxDefaultButton defaultButton)
    {
        Form form_for_message_box = null;
        form_for_message_box =(((new Form())));
        form_for_message_box.TopMost = true;
        DialogResult result = MessageBox.Show(form_for_message_box ,s1 , s2 , buttons , icon , defaultButton);
        form_for_message_box.Dispose();
        return(result);
    }
    /// <summary>
    /// Splits the trimmed name at its last space: the text before it goes to fname and the rest to
    /// lname, so "A B C" gives "A B" and "C". A name with no space puts all of it in lname and
    /// leaves fname empty.
    /// </summary>
    internal static  void NameSplit(string name ,ref string fname ,ref string lname )
    {
        string str1 = null;
        str1 = name.Trim();
        int num1 = str1.LastIndexOf(' ');
        if ((num1 > 0))
        {
            fname = str1.Substring(0 , num1);
        }
        else
        {
            fname = "";
        }
        lname = str1.Substring((num1 + 1));
    }
    /// <summary>
    /// RegistryBranch caches the choice: 1 means HKLM, 2 means HKCU and 3 means neither is
    /// writable, which returns null. Any other value probes CheckForWriteableKey on HKLM, then on
    /// HKCU, and stores the outcome so later calls skip the probe.
    /// </summary>
    internal static  RegistryKey GetWriteableRegistryBranch()
    {
        RegistryKey destBranch = null;
        switch (RegistryBranch)
        {
            case 1:
            {
                destBranch = Registry.LocalMachine;
                break;
            }
            case 2:
            {
                destBranch = Registry.CurrentUser;
                break;
            }
            case 3:
            {
                destBranch = null;
                break;
            }
            default:
            {
                if (CheckForWriteableKey(Registry.LocalMachine))
                {
                    RegistryBranch = 1;
                    destBranch = Registry.LocalMachine;
                }
                else if (CheckForWriteableKey(Registry.CurrentUser))
                {
                    RegistryBranch = 2;
                    destBranch = Registry.CurrentUser;
                }
                else
                {
                    RegistryBranch = 3;
                    destBranch = null;
                }
                break;
            }
        }
        return(destBranch);
    }
    /// <summary>
    /// With hkcu_first, HKCU is tried before HKLM and is not tried again; otherwise HKLM comes
    /// first and HKCU is the fallback. Null means neither hive has the subkey, and the caller owns
    /// any key returned.
    /// </summary>
    internal static  RegistryKey OpenSubkeyIfDataExists(string pathname , bool hkcu_first)
    {
        RegistryKey sKeyToReturn;
        RegistryKey sKeyCond = null;
        sKeyToReturn = null;
        if (hkcu_first)
        {
            sKeyCond = Registry.CurrentUser.OpenSubKey(pathname);
            if (sKeyCond != null)
            {
                sKeyToReturn = sKeyCond;
                return(sKeyToReturn);
            }
        }
        sKeyToReturn = Registry.LocalMachine.OpenSubKey(pathname);
        if (((sKeyToReturn != null)==false) & ((hkcu_first == false)))
        {
           sKeyToReturn = Registry.CurrentUser.OpenSubKey(pathname);
        }
        return(sKeyToReturn);
    }
    /// <summary>
    /// A leading "HKLM\" or "HKCU\" selects the hive and is stripped as 5 characters; any other
    /// path is opened under HKLM unchanged. hkKey is always set here, so the null branch is not
    /// taken.
    /// </summary>
    internal static  RegistryKey OpenSubkeyReadonly(string pathname)
    {
        string path = null;
        RegistryKey hkKey = null;
        path = pathname;
        if (path.StartsWith("HKLM\\"))
        {
            hkKey = Registry.LocalMachine;
            path = path.Substring(5);
        }
        else if (path.StartsWith("HKCU\\"))
        {
            hkKey = Registry.CurrentUser;
            path = path.Substring(5);
        }
        else
        {
            hkKey = Registry.LocalMachine;
        }
        RegistryKey sKeyToReturn;
        if (hkKey == null)
        {
            sKeyToReturn = null;
        }
        else
        {
            sKeyToReturn =hkKey.OpenSubKey(path);
        }
        return(sKeyToReturn);
    }
    /// <summary>
    /// Reads the time stored under FNECallHome or RegistrationNag from the key returned by
    /// OpenNagSecurityKey. A missing key, or a stored value of -1 or 1, yields -1 for the call-home
    /// check and 0 for the nag; any other value is returned as read.
    /// </summary>
    internal static  long GetNagTime(OfficeVer ver ,bool FNECallHome)
    {
        RegistryKey sKeyLic = null;
        long t_last_nag_check;
        long rv;
        string KeyName = null;
        sKeyLic = OpenNagSecurityKey(ver);
        if (sKeyLic == null)
        {
            rv = FNECallHome ? -1 : 0;
            return(rv);
        }
        KeyName = FNECallHome ? ("FNECallHome") : ("RegistrationNag");
        t_last_nag_check = GetTimeFromOpenKey(sKeyLic , KeyName , true);
        sKeyLic.Close();
        if ((t_last_nag_check == (int)-1) || (t_last_nag_check == 1))
        {
            rv = FNECallHome ? -1 : 0;
        }
        else
        {
            rv = t_last_nag_check;
        }
        return(rv);
    }
    /// <summary>
    /// Takes the text between the first &lt;keyword&gt; and the first &lt;/keyword&gt;, trims it
    /// and stores it under keyword, replacing any earlier entry. If either tag is missing the
    /// dictionary is left unchanged. Keyword "state" with "&lt;state&gt; ok &lt;/state&gt;" stores
    /// "ok".
    /// </summary>
    internal  static void ExtractTagValue(Dictionary<string , string> response , string keyword , string value)
    {
        int state_begin_idx = value.IndexOf(("<" + keyword) + (">"));
        if (state_begin_idx != -1)
        {
            int end_tag_idx = value.IndexOf(("</" + keyword) + (">"));
            if (end_tag_idx != -1)
            {
                state_begin_idx += keyword.Length + 2;
                response.Remove(keyword);
                response.Add(keyword , value.Substring(state_begin_idx , end_tag_idx - state_begin_idx).Trim());
            }
        }
    }
    internal static  unsafe char* GetWideChars(std.WideString* self)
    {
        return WideStringCStr(self);
    }
    /// <summary>
    /// Licenses are equal when both the string at offset 0 and the string at 28 match; all other
    /// fields are ignored.
    /// </summary>
    internal static  unsafe bool LicenseEquals(FNELicense* self , FNELicense* rhs)
    {
        int e;
        if (StringEquals(((std.NarrowString*)self) , ((std.NarrowString*)rhs)) && StringEquals(((std.NarrowString*)((nint)self + 28)) , ((std.NarrowString*)((nint)rhs + 28))))
        {
            e = 1;
        }
        else
        {
            e = 0;
        }
        return (e != 0);
    }
    /// <summary>
    /// Returns a pointer into the license itself at offset 60, so writes through it change the
    /// license.
    /// </summary>
    internal static  unsafe tm* GetLicenseDateTime(FNELicense* self)
    {
        return ((tm*)((nint)self + 60));
    }
    /// <summary>
    /// Treats the byte at offset 57 as a flag, true for any nonzero value.
    /// </summary>
    internal static  unsafe bool bhh(FNELicense* self)
    {
        return ((*(byte*)((nint)self + 57)) != 0);
    }
    /// <summary>
    /// Matches the name against three feature constants and writes the product and level through
    /// the pointers. The return codes 1, 2 and 4 are distinct bits; 0 means no match and leaves
    /// *prod and *lev untouched.
    /// </summary>
    internal static  unsafe int FeatureNameToProductAndLevel(std.NarrowString* featureName , ProdCode* prod , LevCode* lev)
    {
        int rv;
        if (StringEquals(featureName , FNE_Feature_co_profe))
        {
            *prod = ProdCode.CO;
            *lev = LevCode.Professional;
            rv = 1;
        }
        else if (StringEquals(featureName , FNE_Feature_cd_profe))
        {
            *prod = ProdCode.CD;
            *lev = LevCode.Professional;
            rv = 2;
        }
        else if (StringEquals(featureName , FNE_Feature_cd_prime))
        {
            *prod = 0;
            *lev = LevCode.Prime;
            rv = 4;
        }
        else
        {
            rv = 0;
        }
        return(rv);
    }
    /// <summary>
    /// Searches the license vector stored at offset 4 of the helper.
    /// </summary>
    internal  static  unsafe bool IsLicenseActivated(FNEActivationHelperBase* self, FNELicense* feature)
    {
        return ContainsLicense(((std.LicenseVector*)((nint)self + 4)) , feature);
    }
    /// <summary>
    /// Checks the vector passed in, not the helper's own vector; self is not used.
    /// </summary>
    internal  static  unsafe bool IsFeatureActivated(FNEActivationHelperBase* self , std.LicenseVector* activatedLicenses , std.NarrowString* featureName)
    {
        return ContainsFeature(activatedLicenses , featureName);
    }
    /// <summary>
    /// Empty when first equals last, which includes a vector with no storage where both are zero.
    /// </summary>
    internal static  unsafe bool IsLicenseVectorEmpty(std.LicenseVector* self)
    {
        int f;
        if ((*(int*)self) == (*(int*)((nint)self + 4)))
        {
            f = 1;
        }
        else
        {
            f = 0;
        }
        return (f != 0);
    }
    /// <summary>
    /// _Pos must be below the count; position n is first plus n times 96 bytes, so position 2 is
    /// 192 bytes past the start.
    /// </summary>
    internal static  unsafe FNELicense* GetLicenseAt(std.LicenseVector* self , uint _Pos)
    {
        return ((FNELicense*)(*(int*)self + (int)(_Pos * 96u)));
    }
    /// <summary>
    /// Sets the pointer to zero, giving an iterator tied to no element.
    /// </summary>
    internal static  unsafe std.LicenseConstIterator* InitLicenseConstIterator(std.LicenseConstIterator* self)
    {
       *(int*)self = 0;
        return(self);
    }
    /// <summary>
    /// All three pointers are zeroed first, so a zero capacity returns false and leaves an empty
    /// vector owning nothing. Otherwise _Capacity elements are allocated, first and last both point
    /// at the block start (size 0), and end of storage lies 96 times _Capacity bytes later;
    /// capacity 3 puts it 288 bytes past first.
    /// </summary>
    internal static  unsafe bool LicenseVectorBuy(std.LicenseVector* self , uint _Capacity)
    {
        *(int*)self = 0;
       *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        bool e = false;
        if (_Capacity == 0u)
        {
            e = false;
            return(e);
        }
        if ((LicenseMaxSize(self) < _Capacity))
        {
            ThrowLengthError(self);
        }
        else
        {
            *(int*)self = (int)AllocateLicenses(((std.LicenseAllocator*)((nint)self + 12)) , _Capacity);
           *(int*)((nint)self + 4) = *(int*)self;
            *(int*)((nint)self + 8) = *(int*)self + (int)_Capacity * 96;
        }
        e = true;
        return(e);
    }
    internal static  unsafe FNELicense* LicenseVectorUninitCopy(std.LicenseVector* self , std.LicenseConstIterator _First , std.LicenseConstIterator _Last , FNELicense* _Ptr)
    {
        return UninitializedCopyLicenses(_First , _Last , _Ptr , ((std.LicenseAllocator*)((nint)self + 12)));
    }
    internal static  unsafe std._Nonscalar_ptr_iterator_tag LicensePointerCategory(std.LicenseConstIterator* _First , FNELicense** _Dest)
    {
        std._Nonscalar_ptr_iterator_tag f;
        std._Nonscalar_ptr_iterator_tag l = default(std._Nonscalar_ptr_iterator_tag);
        f = l;
        return(f);
    }
    /// <summary>
    /// Copy-constructs _Src into slot _Pdest: bvp calls ConstructLicenseCopy, and biq returns its
    /// argument unchanged.
    /// </summary>
    internal static  unsafe void bip(std.LicenseAllocator* _Alval, FNELicense* _Pdest, FNELicense* _Src)
    {
        bvp(_Alval , _Pdest , biq(_Src));
    }
    internal static  unsafe void bvp(std.LicenseAllocator* self , FNELicense* _Ptr , FNELicense* _Val)
    {
        ConstructLicenseCopy(_Ptr , _Val);
    }
    internal static  unsafe FNELicense* biq(FNELicense* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Ignores self and forwards to the static overload with the same name.
    /// </summary>
    internal  static  unsafe void MessagePopupMoreLessErrorLog(FNEActivationHelperWin* self , std.NarrowString* inMessage , bool inSpecificErrorDetection)
    {
        MessagePopupMoreLessErrorLog(inMessage , inSpecificErrorDetection);
    }
    /// <summary>
    /// Builds a mailto URI from the address and subject. When an attachment path is given, the body
    /// gets instructions naming the file and its folder so it can be attached by hand, and an
    /// attachment parameter is added.
    /// </summary>
    internal  static  unsafe void ComposeEmail(FNEActivationHelperWin* self , std.NarrowString* inToAddress , std.NarrowString* inSubject , std.NarrowString* inBody , std.NarrowString* inAttachmentPath)
    {
        string sBody;
        string sEmailComposition = null;
        sBody = null;
        string sAttachmentPath = null;
        sEmailComposition = "mailto:" + GetString(inToAddress);
        sEmailComposition += "?subject=" + GetString(inSubject);
        sBody = GetString(inBody);
        if (((StringIsEmpty(inAttachmentPath)==false))) {
            sAttachmentPath = GetString(inAttachmentPath);
            sBody += "\r\n\r\nBefore sending, please attach to this email the following file: ";
            sBody += System.IO.Path.GetFileName(sAttachmentPath);
            sBody += "\r\nfrom file:///" + System.IO.Path.GetDirectoryName(sAttachmentPath);
            sEmailComposition += "&attachment=" + sAttachmentPath;
        }
        // The address part is escaped with EscapeUriString before the body joins it, while the
        // body alone goes through EscapeDataString, so & or ? inside the body cannot end the query
        // early.
        sEmailComposition = Uri.EscapeUriString(sEmailComposition);
        sBody = Uri.EscapeDataString(sBody);
        sEmailComposition += "&body=" + sBody;
        ShowWebPage(sEmailComposition , true);
    }
    /// <summary>
    /// Counts characters with _mbslen, so a multibyte character counts once rather than once per
    /// byte.
    /// </summary>
    internal static  unsafe uint _tcsclen(sbyte* _String)
    {
        return _mbslen((byte*)_String);
    }
    /// <summary>
    /// Forwards to the 64-bit time function _difftime64.
    /// </summary>
    internal static  double difftime(long _Time1 , long _Time2)
    {
        return _difftime64(_Time1 , _Time2);
    }
    /// <summary>
    /// Forwards to _mktime64.
    /// </summary>
    internal static  unsafe long mktime(tm* _Tm)
    {
        return _mktime64(_Tm);
    }
    internal static  unsafe bool LicenseNotEquals(FNELicense* self , FNELicense* rhs)
    {
        int e;
        if ((LicenseEquals(self , rhs) == false))
        {
            e = 1;
        }
        else
        {
            e = 0;
        }
        return (e != 0);
    }
    /// <summary>
    /// Replaces only the string at offset 0, which is one of the two fields LicenseEquals compares.
    /// </summary>
    internal static  unsafe void SetLicenseName(FNELicense* self , std.NarrowString* fName)
    {
        StringAssign(((std.NarrowString*)self) ,fName);
    }
}
