/*
 * Static helpers read and write fields of native structures at fixed byte offsets, with addresses
 * handled as 32-bit integers, so every offset here must match the native layout. Several groups
 * share one layout and must agree with each other. The periodic-table accessors all treat the int
 * pair at offsets 4 and 8 as begin and end of 448-byte element records, and the color-table and
 * orbital-cube helpers derive counts the same way, as (end − begin) / stride. The element-number
 * predicates work on atomic numbers alone, without a table. Destruction helpers follow one
 * pattern: destroy the contents, then free the block only when bit 0 of the flags is set.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	[SpecialName]
	internal static unsafe CDXFloat64Point3D* AssignFloat64Point3D(CDXFloat64Point3D* self, CDXFloat64Point3D* src)
	{
		*(double*)self = *(double*)src;
		*(double*)((int)self + 8) = *(double*)((int)src + 8);
		*(double*)((int)self + 16) = *(double*)((int)src + 16);
		return self;
	}

	[SpecialName]
	internal static unsafe CDXFloat64Matrix3D* AssignFloat64Matrix3D(CDXFloat64Matrix3D* self, CDXFloat64Matrix3D* src)
	{
		// target starts one double into the destination and source three doubles into the source,
		// so each pass reaches columns 0–3 of one 32-byte row through small negative and positive
		// steps.
		double* target = (double*)((int)self + 8);
		double* source = (double*)((int)src + 24);
		// Adding this byte distance to target gives the matching address in src, so the second
		// column is read from the source without a separate pointer.
		int distance = (int)src - (int)self;
		// Four passes of four doubles copy all 16 values, 128 bytes in total.
		uint rowsLeft = 4u;
		do
		{
			*(target - 1) = *(source - 3);
			*target = *(double*)(distance + (int)target);
			*(target + 1) = *(source - 1);
			*(target + 2) = *source;
			// Both pointers advance by four doubles, exactly one row, which keeps the column
			// offsets inside the loop valid.
			target += 4;
			source += 4;
			rowsLeft -= 1u;
		}
		while (rowsLeft > 0u);
		return self;
	}

	internal static unsafe XMLDataSink* InitXMLDataSink(XMLDataSink* self, std.OStream* s)
	{
		*(int*)self = (int)s;
		return self;
	}

	/// <summary>
	/// Setting both ints to zero makes begin equal end, so IsCDXObjectsRangeEmpty reports true
	/// right after init.
	/// </summary>
	internal static unsafe CDXObjectsRange* InitCDXObjectsRange(CDXObjectsRange* self)
	{
		*(int*)self = 0;
		*(int*)((int)self + 4) = 0;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsCDXObjectsRangeEmpty(CDXObjectsRange* self)
	{
		// The range is empty when its two stored positions are equal, whatever their values.
		return *(int*)self == *(int*)((int)self + 4);
	}

	internal static unsafe void fag(CDXObject* self)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fah(CDXObject* self)
	{
		return true;
	}

	/// <summary>
	/// Id, children, attributes and parent sit at offsets 4, 8, 16 and 20; these getters and the
	/// setter must stay consistent with that layout.
	/// </summary>
	internal static unsafe int GetCDXObjectId(CDXObject* self)
	{
		return *(int*)((int)self + 4);
	}

	internal static unsafe CDXObject* GetCDXObjectParent(CDXObject* self)
	{
		return (CDXObject*)*(int*)((int)self + 20);
	}

	internal static unsafe CDXObject* GetCDXObjectParentConst(CDXObject* self)
	{
		// Identical to the non-const getter and reads the same parent slot at offset 20.
		return (CDXObject*)*(int*)((int)self + 20);
	}

	internal static unsafe CDXAttributes* GetCDXObjectAttributes(CDXObject* self)
	{
		return (CDXAttributes*)*(int*)((int)self + 16);
	}

	internal static unsafe void SetCDXObjectId(CDXObject* self, int id)
	{
		*(int*)((int)self + 4) = id;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasCDXObjectAttribute(CDXObject* self, CDXDatumID id)
	{
		// When the attribute pointer at offset 16 is null, this returns false before the datum id
		// is ever turned into a tag.
		if (*(int*)((int)self + 16) == 0)
		{
			return false;
		}
		return AttributesContainTag(*(int*)((int)self + 16), DatumIdToTag(self, id));
	}

	internal static unsafe CDXObjectsByTag* GetCDXObjectChildren(CDXObject* self)
	{
		return (CDXObjectsByTag*)*(int*)((int)self + 8);
	}

	internal static unsafe void fat(CDXObject* self, CDXString* inString)
	{
	}

	internal static unsafe void fau(CDXObject* self, CDXFontTable* inFontTable)
	{
	}

	internal static unsafe void fav(CDXObject* self, CDXFontTable* inFontTable)
	{
	}

	internal static unsafe void DestroyVector(std.ky* self)
	{
		DestroyVector((std.ug*)self);
	}

	internal static unsafe void DestroyColorTable(CDXColorTable* self)
	{
		DestroyVector((std.CDXColorVector*)self);
	}

	/// <summary>
	/// Colors are 6-byte records, so a vector holding 18 bytes reports 3 colors.
	/// </summary>
	internal static unsafe int ColorTableNumColors(CDXColorTable* self)
	{
		return (*(int*)((int)self + 4) - *(int*)self) / 6;
	}

	internal static unsafe int ColorTableAddColor(CDXColorTable* self, CDXColor* color)
	{
		// After the push, count − 1 is the new color's index; with 3 colors before the call, the
		// result is 3.
		ColorVectorPushBack((std.CDXColorVector*)self, color);
		return (*(int*)((int)self + 4) - *(int*)self) / 6 - 1;
	}

	internal static unsafe int ColorTableFindOrAdd(CDXColorTable* self, CDXColor* color)
	{
		// Any existing match is returned, so the table gains no duplicates through this path; only
		// a negative lookup result triggers an append.
		int existingIndex = ColorTableFindColor(self, color, false, false);
		if (existingIndex >= 0)
		{
			return existingIndex;
		}
		ColorVectorPushBack((std.CDXColorVector*)self, color);
		return (*(int*)((int)self + 4) - *(int*)self) / 6 - 1;
	}

	internal static unsafe CDXColor* ColorTableGetColor(CDXColorTable* self, int index)
	{
		// Uses no bounds check; the index is scaled by the 6-byte record size from the vector's
		// begin pointer.
		return (CDXColor*)(index * 6 + *(int*)self);
	}

	internal static unsafe CDXColorTable* AssignColorTable(CDXColorTable* self, CDXColorTable* source)
	{
		AssignColorVector((std.CDXColorVector*)self, (std.CDXColorVector*)source);
		return self;
	}

	/// <summary>
	/// This and CopyCsRange do the same work: both copy the two ints at offsets 0 and 4.
	/// </summary>
	[SpecialName]
	internal static unsafe cs.csRange* AssignCsRange(cs.csRange* self, cs.csRange* op2)
	{
		*(int*)self = *(int*)op2;
		*(int*)((int)self + 4) = *(int*)((int)op2 + 4);
		return self;
	}

	internal static unsafe cs.csRange* CopyCsRange(cs.csRange* self, cs.csRange* op2)
	{
		*(int*)self = *(int*)op2;
		*(int*)((int)self + 4) = *(int*)((int)op2 + 4);
		return self;
	}

	/// <summary>
	/// This and CopyCsRangeDouble do the same work: both copy the two doubles at offsets 0 and 8.
	/// </summary>
	[SpecialName]
	internal static unsafe cs.csRange_double* AssignCsRangeDouble(cs.csRange_double* self, cs.csRange_double* op2)
	{
		*(double*)self = *(double*)op2;
		*(double*)((int)self + 8) = *(double*)((int)op2 + 8);
		return self;
	}

	internal static unsafe cs.csRange_double* CopyCsRangeDouble(cs.csRange_double* self, cs.csRange_double* op2)
	{
		*(double*)self = *(double*)op2;
		*(double*)((int)self + 8) = *(double*)((int)op2 + 8);
		return self;
	}

	/// <summary>
	/// Zeroes the three one-byte channels at offsets 0, 1 and 2.
	/// </summary>
	internal static unsafe CSWColor* InitCSWColor(CSWColor* self)
	{
		*(sbyte*)self = 0;
		*(sbyte*)((int)self + 1) = 0;
		*(sbyte*)((int)self + 2) = 0;
		return self;
	}

	internal static unsafe CSWColor* AssignCSWColor(CSWColor* self, CSWColor* rhs)
	{
		*(byte*)self = *(byte*)rhs;
		*(byte*)((int)self + 1) = *(byte*)((int)rhs + 1);
		*(byte*)((int)self + 2) = *(byte*)((int)rhs + 2);
		return self;
	}

	/// <summary>
	/// Narrows each double argument to float and stores the four channels at 4-byte steps, filling
	/// 16 bytes.
	/// </summary>
	internal static unsafe CSWFloatColor* InitCSWFloatColor(CSWFloatColor* self, double ir, double ig, double ib, double ia)
	{
		*(float*)self = (float)ir;
		*(float*)((int)self + 4) = (float)ig;
		*(float*)((int)self + 8) = (float)ib;
		*(float*)((int)self + 12) = (float)ia;
		return self;
	}

	internal static unsafe void fbs(std.lf* self)
	{
		fqg((std.tn*)self);
	}

	/// <summary>
	/// Writes the option byte at offset 42, then marks the properties changed, so every setter call
	/// flags a change even when the value is unchanged.
	/// </summary>
	internal static unsafe void SetModelDisplayOption(ModelDisplayProperties* self, ModelDisplayOption value)
	{
		*(sbyte*)((int)self + 42) = (sbyte)value;
		SetDisplayPropertiesChanged(self);
	}

	/// <summary>
	/// Like the option setter, this writes the mode byte at offset 41 and then marks the properties
	/// changed.
	/// </summary>
	internal static unsafe void SetModelDisplayMode(ModelDisplayProperties* self, ModelDisplayMode value)
	{
		*(sbyte*)((int)self + 41) = (sbyte)value;
		SetDisplayPropertiesChanged(self);
	}

	internal static unsafe void fby(std.lg* self)
	{
		fqa((std.th*)self);
	}

	internal static unsafe ccObjectType GetCcObjectType(ccObject* self)
	{
		// Always returns the enum's zero value; nothing is read from the object.
		return default(ccObjectType);
	}

	/// <summary>
	/// Copies only the int at offset 4; the first 4 bytes of the target are left as they were.
	/// </summary>
	internal static unsafe ccObject* AssignCcObject(ccObject* self, ccObject* source)
	{
		*(int*)((int)self + 4) = *(int*)((int)source + 4);
		return self;
	}

	internal static unsafe void* DeleteCcObject(ccObject* self, uint flags)
	{
		// The contents are always destroyed. The 8-byte block is freed only when bit 0 of flags is
		// set, so flags 0 allows reuse of the memory, and the pointer is returned either way.
		DestroyCcObject(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 8u);
		}
		return (void*)self;
	}

	internal static unsafe double GetRealNumValue(csRealNum* self)
	{
		// The numeric value of a real-number record sits 8 bytes into it. GetElementState relies
		// on this when it reads offsets 200 and 248.
		return *(double*)((int)self + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fcu(cs.csElement* self)
	{
		return *(int*)((int)self + 92) != 0;
	}

	internal static unsafe csRealNum* fcv(cs.csElement* self)
	{
		return (csRealNum*)((int)self + 8);
	}

	internal static unsafe csRealNum* GetMeltingPoint(cs.csElement* self)
	{
		// Returns the address of the melting-point record at offset 192, not a copy; its value is
		// at 200.
		return (csRealNum*)((int)self + 192);
	}

	internal static unsafe csRealNum* GetBoilingPoint(cs.csElement* self)
	{
		// Returns the address of the boiling-point record at offset 240; its value is at 248.
		return (csRealNum*)((int)self + 240);
	}

	internal static unsafe int fcy(cs.csElement* self)
	{
		return *(int*)((int)self + 384);
	}

	/// <summary>
	/// The temperature is widened to double and compared with the boiling value first. A reading
	/// exactly at the boiling point is Liquid, and one exactly at the melting point is Solid. For
	/// example, with melt 0 and boil 100, 100 gives Liquid and 100.5 gives Gas.
	/// </summary>
	internal static unsafe cs.cs_ElementState GetElementState(cs.csElement* self, float degreesCelsius)
	{
		if (degreesCelsius > *(double*)((int)self + 248))
		{
			return cs.cs_ElementState.Gas;
		}
		if (degreesCelsius > *(double*)((int)self + 200))
		{
			return cs.cs_ElementState.Liquid;
		}
		return cs.cs_ElementState.Solid;
	}

	internal static unsafe void DestroyValenceList(cs.csValenceList* self)
	{
		DestroyVector((std.ValenceVector*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PeriodicTableNotEqual(cs.csPeriodicTable* self, cs.csPeriodicTable* B_ptab)
	{
		return !PeriodicTableEquals(self, B_ptab);
	}

	internal static unsafe int GetElementCount(cs.csPeriodicTable* self)
	{
		// Slot 0 of the element vector is not a real element, hence the −1. A vector of 119
		// records (53312 bytes) reports 118 elements.
		return (*(int*)((int)self + 4 + 4) - *(int*)((int)self + 4)) / 448 - 1;
	}

	internal static unsafe cs.csElement* GetElement(cs.csPeriodicTable* self, int elmNo)
	{
		// Valid numbers run from 1 to the element count. Zero, negative or too-large numbers give
		// a null pointer instead of an address.
		bool isValid = elmNo > 0 && elmNo <= (*(int*)((int)self + 4 + 4) - *(int*)((int)self + 4)) / 448 - 1;
		int address = isValid ? elmNo * 448 + *(int*)((int)self + 4) : 0;
		return (cs.csElement*)address;
	}

	internal static unsafe cs.csElement* GetElementConst(cs.csPeriodicTable* self, int elmNo)
	{
		bool isValid = elmNo > 0 && elmNo <= (*(int*)((int)self + 4 + 4) - *(int*)((int)self + 4)) / 448 - 1;
		int address = isValid ? elmNo * 448 + *(int*)((int)self + 4) : 0;
		return (cs.csElement*)address;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsMetal(int element)
	{
		// Below 11, only 3 and 4 count as metals.
		if (element < 11)
		{
			return element == 3 || element == 4;
		}
		// The unsigned casts test ranges in one comparison, because a negative difference wraps to
		// a large value. The metals are 11–13, 19–32, 37–51, 55–84 and 87 and above.
		return element <= 13
			|| (uint)(element - 19) <= 13u
			|| (uint)(element - 37) <= 14u
			|| (uint)(element - 55) <= 29u
			|| element >= 87;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsTransitionMetal(int element)
	{
		// Covers 21–30, 39–48, 57–80 and 89–118, so lanthanides and actinides fall inside these
		// ranges.
		return (uint)(element - 21) <= 9u
			|| (uint)(element - 39) <= 9u
			|| (uint)(element - 57) <= 23u
			|| (uint)(element - 89) <= 29u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSBlockOrTransitionMetal(int element)
	{
		switch (element)
		{
		case 3:
		case 4:
		case 11:
		case 12:
			return true;
		default:
			// Beyond the four light cases, this accepts 19–30, 37–48, 55–80 and 87–118.
			return (uint)(element - 19) <= 11u
				|| (uint)(element - 37) <= 11u
				|| (uint)(element - 55) <= 25u
				|| (uint)(element - 87) <= 31u;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsMainGroupElement(int element)
	{
		// Accepts 1–103 minus the transition-metal ranges. For example, 6 is true, 26 is false,
		// and 104 is false because it is above 103.
		return (uint)(element - 1) <= 102u && !IsTransitionMetal(element);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLanthanide(int element)
	{
		// True for 57 through 71.
		return (uint)(element - 57) <= 14u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsActinide(int element)
	{
		// True for 89 through 103.
		return (uint)(element - 89) <= 14u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsAlkaliMetal(int element)
	{
		switch (element)
		{
		case 3:
		case 11:
		case 19:
		case 37:
		case 55:
		case 87:
			return true;
		default:
			return false;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsAlkalineEarthMetal(int element)
	{
		switch (element)
		{
		case 4:
		case 12:
		case 20:
		case 38:
		case 56:
		case 88:
			return true;
		default:
			return false;
		}
	}

	/// <summary>
	/// Same set as IsGroup13. The paired group predicates below also match each other, so a change
	/// to one should be made in its twin.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsBoronGroup(int element)
	{
		switch (element)
		{
		case 5:
		case 13:
		case 31:
		case 49:
		case 81:
			return true;
		default:
			return false;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsGroup13(int element)
	{
		switch (element)
		{
		case 5:
		case 13:
		case 31:
		case 49:
		case 81:
			return true;
		default:
			return false;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsCarbonGroup(int element)
	{
		switch (element)
		{
		case 6:
		case 14:
		case 32:
		case 50:
		case 82:
			return true;
		default:
			return false;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsGroup14(int element)
	{
		switch (element)
		{
		case 6:
		case 14:
		case 32:
		case 50:
		case 82:
			return true;
		default:
			return false;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNitrogenGroup(int element)
	{
		switch (element)
		{
		case 7:
		case 15:
		case 33:
		case 51:
		case 83:
			return true;
		default:
			return false;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsGroup15(int element)
	{
		switch (element)
		{
		case 7:
		case 15:
		case 33:
		case 51:
		case 83:
			return true;
		default:
			return false;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsPnictogen(int element)
	{
		switch (element)
		{
		case 7:
		case 15:
		case 33:
		case 51:
		case 83:
			return true;
		default:
			return false;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsChalcogen(int element)
	{
		switch (element)
		{
		case 8:
		case 16:
		case 34:
		case 52:
		case 84:
			return true;
		default:
			return false;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsGroup16(int element)
	{
		switch (element)
		{
		case 8:
		case 16:
		case 34:
		case 52:
		case 84:
			return true;
		default:
			return false;
		}
	}

	/// <summary>
	/// Same as IsChalcogen except that 8 is left out.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsHeavierChalcogen(int element)
	{
		switch (element)
		{
		case 16:
		case 34:
		case 52:
		case 84:
			return true;
		default:
			return false;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsHalogen(int element)
	{
		// Every listed halogen is odd, so even numbers return before the switch.
		if ((element & 1) == 0)
		{
			return false;
		}
		switch (element)
		{
		case 9:
		case 17:
		case 35:
		case 53:
		case 85:
			return true;
		default:
			return false;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNobleGas(int element)
	{
		// Every listed noble gas is even, so odd numbers are rejected first.
		if ((element & 1) != 0)
		{
			return false;
		}
		switch (element)
		{
		case 2:
		case 10:
		case 18:
		case 36:
		case 54:
		case 86:
			return true;
		default:
			return false;
		}
	}

	/// <summary>
	/// Returns a zero-based period from upper bounds: 26 gives 3. Zero and negative inputs give 0,
	/// and only inputs above 124 give −1.
	/// </summary>
	internal static int GetPeriodIndex(int element)
	{
		if (element <= 2)
		{
			return 0;
		}
		if (element <= 10)
		{
			return 1;
		}
		if (element <= 18)
		{
			return 2;
		}
		if (element <= 36)
		{
			return 3;
		}
		if (element <= 54)
		{
			return 4;
		}
		if (element <= 86)
		{
			return 5;
		}
		return element > 124 ? -1 : 6;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsOrganicElement(int element)
	{
		// True for 1, 6–9 and 14–16.
		return element == 1
			|| (uint)(element - 6) <= 3u
			|| (uint)(element - 14) <= 2u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPeriodicTableReadOnly(cs.csPeriodicTable* self)
	{
		// The byte at offset 37 is the read-only flag and the byte at 36 is the modified flag.
		return *(byte*)((int)self + 37) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPeriodicTableEditable(cs.csPeriodicTable* self)
	{
		// Editable needs the read-only byte clear and a non-empty element vector, meaning begin
		// differs from end.
		return *(byte*)((int)self + 37) == 0 && *(int*)((int)self + 4) != *(int*)((int)self + 4 + 4);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPeriodicTableModified(cs.csPeriodicTable* self)
	{
		return *(byte*)((int)self + 36) != 0;
	}

	internal static unsafe void SetPeriodicTableModified(cs.csPeriodicTable* self, [MarshalAs(UnmanagedType.U1)] bool mod)
	{
		*(bool*)((int)self + 36) = mod;
	}

	internal static unsafe cs.cs_ElementState GetElementState(cs.csPeriodicTable* self, int elementNumber, float degreesCelsius)
	{
		cs.cs_ElementState state;
		// Uses the same melting and boiling offsets and the same comparison order as the
		// per-element overload.
		cs.csElement* element = GetElementConst(self, elementNumber);
		if (degreesCelsius > *(double*)((int)element + 248))
		{
			state = cs.cs_ElementState.Gas;
		}
		else if (degreesCelsius > *(double*)((int)element + 200))
		{
			state = cs.cs_ElementState.Liquid;
		}
		else
		{
			state = cs.cs_ElementState.Solid;
		}
		return state;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsValidElement(cs.csPeriodicTable* self, int elmNo)
	{
		return elmNo > 0 && elmNo <= (*(int*)((int)self + 4 + 4) - *(int*)((int)self + 4)) / 448 - 1;
	}

	internal static unsafe void* DeletePeriodicTable(cs.csPeriodicTable* self, uint flags)
	{
		// Follows the same destroy-then-optionally-free pattern as DeleteCcObject, freeing a
		// 40-byte block when bit 0 is set.
		DestroyPeriodicTable(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 40u);
		}
		return (void*)self;
	}

	internal static unsafe void feo(std.lq* self)
	{
		fpp((std.st*)self);
	}

	internal static unsafe void fep(ccSparseSet_Unit* self)
	{
	}

	/// <summary>
	/// Each overload picks its tag from the static type of the argument, so the value itself is
	/// ignored.
	/// </summary>
	internal static ValType.Type GetValType([MarshalAs(UnmanagedType.U1)] bool value)
	{
		return ValType.Type.Bool;
	}

	internal static ValType.Type GetValType(sbyte value)
	{
		return ValType.Type.Char;
	}

	internal static ValType.Type GetValType(short value)
	{
		return ValType.Type.Short;
	}

	internal static ValType.Type GetValType(int value)
	{
		return ValType.Type.Int;
	}

	internal static ValType.Type GetValType(long value)
	{
		return ValType.Type.Long;
	}

	internal static ValType.Type GetValType(byte value)
	{
		return ValType.Type.UChar;
	}

	internal static ValType.Type GetValType(ushort value)
	{
		return ValType.Type.UShort;
	}

	internal static ValType.Type GetValType(uint value)
	{
		return ValType.Type.UInt;
	}

	internal static ValType.Type GetValType(ulong value)
	{
		return ValType.Type.ULong;
	}

	internal static ValType.Type GetValType(float value)
	{
		return ValType.Type.Float;
	}

	internal static ValType.Type GetValType(double value)
	{
		return ValType.Type.Double;
	}

	internal static unsafe ValType.Type GetValType(std.StdString* value)
	{
		return ValType.Type.String;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNumericValType(ValType.Type type)
	{
		// Bool, Char, UChar and String are not numeric here, while every wider integer type and
		// both floating types are.
		switch (type)
		{
		case ValType.Type.Short:
		case ValType.Type.Int:
		case ValType.Type.Long:
		case ValType.Type.UShort:
		case ValType.Type.UInt:
		case ValType.Type.ULong:
		case ValType.Type.Float:
		case ValType.Type.Double:
			return true;
		default:
			return false;
		}
	}

	internal static unsafe int NameValueCollectionIndexOf(NameValueCollection* self, std.StdString* name)
	{
		// Entries are 28-byte records in a vector at offset 4, and each entry starts with its
		// name. The scan is linear and stops at the first match, so with duplicate names the
		// lowest index wins. It returns −1 when nothing matches or the vector is empty.
		std.NameValueEntryVector* entries = (std.NameValueEntryVector*)((int)self + 4);
		int index = 0;
		int offset = 0;
		while ((uint)index < (uint)((*(int*)((int)entries + 4) - *(int*)entries) / 28))
		{
			if (NarrowStringEquals(offset + *(int*)entries, name))
			{
				return index;
			}
			index++;
			offset += 28;
		}
		return -1;
	}

	internal static unsafe ColorByAtomProp* AssignColorByAtomProp(ColorByAtomProp* self, ColorByAtomProp* source)
	{
		// Copies two 24-byte strings at offsets 0 and 24, then the int at 48 and the doubles at 56
		// and 64.
		NarrowStringAssign((std.StdString*)self, (std.StdString*)source);
		NarrowStringAssign((std.StdString*)((int)self + 24), (std.StdString*)((int)source + 24));
		*(int*)((int)self + 48) = *(int*)((int)source + 48);
		*(double*)((int)self + 48 + 8) = *(double*)((int)source + 48 + 8);
		*(double*)((int)self + 48 + 8 + 8) = *(double*)((int)source + 48 + 8 + 8);
		return self;
	}

	internal static unsafe ColorSpectra* AssignColorSpectra(ColorSpectra* self, ColorSpectra* source)
	{
		*(int*)self = *(int*)source;
		*(double*)((int)self + 8) = *(double*)((int)source + 8);
		*(double*)((int)self + 8 + 8) = *(double*)((int)source + 8 + 8);
		return self;
	}

	internal static unsafe AutoString* AssignAutoString(AutoString* self, AutoString* src)
	{
		SetAutoStringText(self, GetAutoStringText(src), -1);
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAutoStringNull(AutoString* self)
	{
		return *(int*)self == 0;
	}

	internal static unsafe sbyte* GetAutoStringText(AutoString* self)
	{
		// The AutoString holds one pointer to a string object; null means there is no text, and
		// the result is then null.
		int text = *(int*)self;
		sbyte* result;
		if (text == 0)
		{
			result = null;
		}
		else
		{
			std.StdString* str = (std.StdString*)text;
			sbyte* chars = (sbyte*)str;
			// When the value at offset 20 is 16 or more, the characters live in a separate buffer
			// whose address is stored at the string's start. Otherwise they are stored inline in
			// the string object itself.
			if (16u <= (uint)(*(int*)((int)str + 20)))
			{
				chars = (sbyte*)*(int*)str;
			}
			result = chars;
		}
		return result;
	}

	internal static unsafe void ffo(lt* self)
	{
		DestroyVector((std.rz*)self);
	}

	internal static unsafe void DestroyDensityCube(DensityCube* self)
	{
		// The grid is embedded at offset 8, and only its data vector at grid offset 12 is
		// destroyed.
		Grid3D* grid = (Grid3D*)((int)self + 8);
		DestroyVector((std.GridDataVector*)((int)grid + 12));
	}

	internal static unsafe void DestroyGrid3D(Grid3D* self)
	{
		DestroyVector((std.GridDataVector*)((int)self + 12));
	}

	internal static unsafe void ffr(mf* self)
	{
		DestroyVector((std.GridDataVector*)((int)self + 12));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ffs(IChem3DSurface* self)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fft(IChem3DSurface* self)
	{
		return false;
	}

	internal static unsafe double ffu(IChem3DSurface* self)
	{
		return *(double*)((int)self + 88);
	}

	internal static unsafe int ffv(IChem3DSurface* self)
	{
		return 100;
	}

	internal static unsafe int ffw(IChem3DSurface* self)
	{
		return 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ffx(Surface* self)
	{
		return true;
	}

	internal static unsafe void DestroySurfaceDensityCube(SurfaceDensityCube* self)
	{
		Grid3D* grid = (Grid3D*)((int)self + 8);
		DestroyVector((std.GridDataVector*)((int)grid + 12));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fgc(OrbitalSurface* self)
	{
		// True only when the ints at offsets 232 and 236 are both non-zero.
		return *(int*)((int)self + 232) != 0 && *(int*)((int)self + 236) != 0;
	}

	internal static unsafe int GetOrbitalDensityCubeCount(OrbitalSurface* self)
	{
		// Cubes are 216-byte records in a vector at offset 248.
		return (*(int*)((int)self + 248 + 4) - *(int*)((int)self + 248)) / 216;
	}

	internal static unsafe MODensityCube* GetOrbitalDensityCube(OrbitalSurface* self, int i)
	{
		// A negative index or one at or past the count returns null instead of reading outside the
		// vector.
		if (i >= 0)
		{
			std.MODensityCubeVector* cubes = (std.MODensityCubeVector*)((int)self + 248);
			if (i < (*(int*)((int)cubes + 4) - *(int*)cubes) / 216)
			{
				return (MODensityCube*)(i * 216 + *(int*)cubes);
			}
		}
		return null;
	}
}
