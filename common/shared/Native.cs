// The MSVC runtime objects that every build of the activation library handles, in their 32-bit
// layout, compiled into each build: heap blocks; std::string and std::wstring (the characters in
// place, or a pointer to them once the capacity reaches the room in place, at 0; size at 16;
// capacity at 20); FNELicense records (name and vendor strings, then plain data).
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	internal static unsafe void* AllocateNative(uint bytes)
	{
		return (void*)Marshal.AllocHGlobal((int)Math.Max(bytes, 1u));
	}

	internal static unsafe void FreeNative(void* block)
	{
		if (block != null)
		{
			Marshal.FreeHGlobal((IntPtr)block);
		}
	}

	// memmove: the runtime's block copy does not take overlapping blocks.
	internal static unsafe void NativeMove(void* dest, void* src, uint count)
	{
		byte[] moved = new byte[count];
		Marshal.Copy((IntPtr)src, moved, 0, (int)count);
		Marshal.Copy(moved, 0, (IntPtr)dest, (int)count);
	}

	internal static unsafe byte* NativeStringData(void* str, int charSize)
	{
		return *(uint*)((byte*)str + 20) < 16u / (uint)charSize ? (byte*)str : *(byte**)str;
	}

	internal static unsafe void NativeStringInit(void* str, int charSize)
	{
		*(uint*)((byte*)str + 16) = 0;
		*(uint*)((byte*)str + 20) = 16u / (uint)charSize - 1;
		*(ushort*)str = 0;
	}

	internal static unsafe void NativeStringSetSize(void* str, uint size, int charSize)
	{
		*(uint*)((byte*)str + 16) = size;
		byte* end = NativeStringData(str, charSize) + size * charSize;
		for (int i = 0; i < charSize; i++)
		{
			end[i] = 0;
		}
	}

	// Room for newSize characters; a capacity grows by half at least.
	internal static unsafe void NativeStringReserve(void* str, uint newSize, int charSize)
	{
		uint capacity = *(uint*)((byte*)str + 20);
		if (newSize <= capacity)
		{
			return;
		}
		uint small = 16u / (uint)charSize;
		uint newCapacity = Math.Max(newSize | (small - 1), capacity + capacity / 2);
		byte* newData = (byte*)AllocateNative((newCapacity + 1) * (uint)charSize);
		uint size = *(uint*)((byte*)str + 16);
		Buffer.MemoryCopy(NativeStringData(str, charSize), newData, (size + 1) * charSize, (size + 1) * charSize);
		if (small <= capacity)
		{
			FreeNative(*(void**)str);
		}
		*(byte**)str = newData;
		*(uint*)((byte*)str + 20) = newCapacity;
	}

	// Back to the room in place when the characters fit there.
	internal static unsafe void NativeStringShrink(void* str, int charSize)
	{
		uint small = 16u / (uint)charSize;
		uint size = *(uint*)((byte*)str + 16);
		if (*(uint*)((byte*)str + 20) < small || small <= size)
		{
			return;
		}
		byte* data = *(byte**)str;
		Buffer.MemoryCopy(data, str, 16, size * charSize);
		FreeNative(data);
		*(uint*)((byte*)str + 20) = small - 1;
		NativeStringSetSize(str, size, charSize);
	}

	internal static unsafe void NativeStringDestroy(void* str, int charSize)
	{
		if (16u / (uint)charSize <= *(uint*)((byte*)str + 20))
		{
			FreeNative(*(void**)str);
		}
		NativeStringInit(str, charSize);
	}

	internal static unsafe void NativeStringReplace(void* str, uint offset, uint removed, void* chars, uint count, int charSize)
	{
		uint size = *(uint*)((byte*)str + 16);
		if (size < offset)
		{
			throw new ArgumentOutOfRangeException(nameof(offset), "invalid string position");
		}
		removed = Math.Min(removed, size - offset);
		byte[] inserted = new byte[count * charSize];
		if (count != 0)
		{
			Marshal.Copy((IntPtr)chars, inserted, 0, inserted.Length);
		}
		uint newSize = size - removed + count;
		NativeStringReserve(str, newSize, charSize);
		byte* data = NativeStringData(str, charSize);
		NativeMove(data + (offset + count) * charSize, data + (offset + removed) * charSize, (size - offset - removed) * (uint)charSize);
		if (count != 0)
		{
			Marshal.Copy(inserted, 0, (IntPtr)(data + offset * charSize), inserted.Length);
		}
		NativeStringSetSize(str, newSize, charSize);
	}

	internal static unsafe void NativeStringAssign(void* str, void* chars, uint count, int charSize)
	{
		NativeStringReplace(str, 0, *(uint*)((byte*)str + 16), chars, count, charSize);
	}

	internal static unsafe int NativeCompare(byte* left, uint leftSize, byte* right, uint rightSize)
	{
		for (uint pos = 0; pos < leftSize && pos < rightSize; pos++)
		{
			if (left[pos] != right[pos])
			{
				return left[pos] < right[pos] ? -1 : 1;
			}
		}
		return leftSize.CompareTo(rightSize);
	}

	// Where the needle first stands in the haystack at or after start, or npos.
	internal static unsafe uint NativeFind(byte* haystack, uint size, uint start, byte* needle, uint count)
	{
		for (uint pos = start; count <= size && pos <= size - count; pos++)
		{
			if (NativeCompare(haystack + pos, count, needle, count) == 0)
			{
				return pos;
			}
		}
		return uint.MaxValue;
	}

	internal static unsafe string NativeStringText(void* str, int charSize)
	{
		int size = *(int*)((byte*)str + 16);
		byte* data = NativeStringData(str, charSize);
		return charSize == 2 ? new string((char*)data, 0, size) : new string((sbyte*)data, 0, size);
	}

	// An FNELicense: two strings of stringSize bytes, then plain data up to recordSize.
	internal static unsafe void NativeLicenseCopy(byte* dest, byte* src, int stringSize, int recordSize, bool construct)
	{
		if (dest == src)
		{
			return;
		}
		for (int offset = 0; offset < 2 * stringSize; offset += stringSize)
		{
			if (construct)
			{
				NativeStringInit(dest + offset, 1);
			}
			NativeStringAssign(dest + offset, NativeStringData(src + offset, 1), *(uint*)(src + offset + 16), 1);
		}
		Buffer.MemoryCopy(src + 2 * stringSize, dest + 2 * stringSize, recordSize - 2 * stringSize, recordSize - 2 * stringSize);
	}

	internal static unsafe void NativeLicenseDestroy(byte* license, int stringSize)
	{
		NativeStringDestroy(license, 1);
		NativeStringDestroy(license + stringSize, 1);
	}

	internal static unsafe bool NativeStringsEqual(void* left, void* right)
	{
		return NativeCompare(NativeStringData(left, 1), *(uint*)((byte*)left + 16), NativeStringData(right, 1), *(uint*)((byte*)right + 16)) == 0;
	}

	// A record that holds an FNELicense of licenseSize bytes (strings of stringSize) after a plain head.
	internal static unsafe void NativeRecordCopy(byte* dest, byte* src, int recordSize, int licenseSize, int stringSize)
	{
		Buffer.MemoryCopy(src, dest, recordSize - licenseSize, recordSize - licenseSize);
		NativeLicenseCopy(dest + recordSize - licenseSize, src + recordSize - licenseSize, stringSize, licenseSize, true);
	}

	internal static unsafe void NativeRecordsDestroy(byte* first, byte* last, int recordSize, int licenseSize, int stringSize)
	{
		for (; first != last; first += recordSize)
		{
			NativeLicenseDestroy(first + recordSize - licenseSize, stringSize);
		}
	}

	// Moves a vector of such records (first 0, last 4, end 8) to a new block of capacity records.
	internal static unsafe void NativeRecordsReallocate(byte** vector, uint capacity, int recordSize, int licenseSize, int stringSize)
	{
		uint size = (uint)((vector[1] - vector[0]) / recordSize);
		byte* first = (byte*)AllocateNative(capacity * (uint)recordSize);
		for (uint i = 0; i < size; i++)
		{
			NativeRecordCopy(first + i * recordSize, vector[0] + i * recordSize, recordSize, licenseSize, stringSize);
		}
		if (vector[0] != null)
		{
			NativeRecordsDestroy(vector[0], vector[1], recordSize, licenseSize, stringSize);
			FreeNative(vector[0]);
		}
		vector[0] = first;
		vector[1] = first + size * recordSize;
		vector[2] = first + capacity * recordSize;
	}
}
