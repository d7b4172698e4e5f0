using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

public unsafe class Part001Tests
{
	static byte* Alloc(int bytes)
	{
		byte* block = (byte*)Marshal.AllocHGlobal(bytes);
		for (int i = 0; i < bytes; i++)
			block[i] = 0;
		return block;
	}

	// A std::string of this build (24 bytes).
	static byte* Str(string text)
	{
		byte* s = Alloc(24);
		Module1.NativeStringInit(s, 1);
		byte[] chars = Encoding.ASCII.GetBytes(text + "\0");
		fixed (byte* p = chars)
			Module1.NativeStringAssign(s, p, (uint)text.Length, 1);
		return s;
	}

	static FNELicense* License(string name)
	{
		byte* license = Alloc(88);
		Buffer.MemoryCopy(Str(name), license, 24, 24);
		Buffer.MemoryCopy(Str("1.0"), license + 24, 24, 24);
		return (FNELicense*)license;
	}

	static DosPath* Path(string full) => Module1.InitializeDosPath((DosPath*)Alloc(1032), (sbyte*)Marshal.StringToHGlobalAnsi(full), DosPath.DefaultBehaviorType.DEFAULT_BEHAVIOR);

	static byte* PeriodicTable(int top)
	{
		byte* table = Alloc(40), cells = Alloc((top + 1) * 448);
		*(byte**)(table + 4) = cells;
		*(byte**)(table + 8) = *(byte**)(table + 12) = cells + (top + 1) * 448;
		return table;
	}

	[Fact]
	public void NoSkuIsActivatedWithoutLicences()
	{
		byte* check = Alloc(112);
		*(int*)(check + 96) = (int)ProdCode.prodProfessional;
		*(int*)(check + 100) = (int)LevCode.prodFull;
		*(int*)(check + 104) = (int)OfficeVer.Office2016;
		Assert.Equal(ProdCode.prodProfessional, Module1.GetProdCode((ActivateCheck*)check));
		Assert.Equal(LevCode.prodFull, Module1.GetLevCode((ActivateCheck*)check));
		Assert.Equal(SKUActivated.SKU_UnknownActivated, Module1.CheckWhichSKU((ActivateCheck*)check, false));
		Assert.False(Module1.BAIsCacheSet());
	}

	[Fact]
	public void Codes()
	{
		Assert.Equal(13.0, Module1.VersionCodeToVersionDouble(OfficeVer.Office2016));
		Assert.Equal(OfficeVer.Office2016, Module1.VersionDoubleToVersionCode(13.0));
		Assert.Equal(SKUActivated.SKU_PROFESSIONAL, Module1.ProductAndLevelToSKU(ProdCode.prodProfessional, LevCode.prodFull));
		Assert.Equal(ProdCode.prodWebX, Module1.ProductCodeToProductFamilyCode(ProdCode.prodProfessional));
	}

	[Fact]
	public void LicencesAndRecords()
	{
		byte* helper = Alloc(116), licenses = Alloc(12);
		Module1.ConstructActivationHelper((FNEActivationHelperBase*)helper);
		Module1.AddLicense((std.LicenseVector*)licenses, License("co_professional"));
		Assert.True(Module1.IsFeatureActivated((FNEActivationHelperBase*)helper, (std.LicenseVector*)licenses, (std.StdString*)Str("co_professional")));
		Assert.False(Module1.IsLicenseActivated((FNEActivationHelperBase*)helper, License("co_professional")));
		Assert.Equal(0, Module1.GetActivatedLicenseCount((FNEActivationHelperBase*)helper));
		ProdCode prod;
		LevCode lev;
		Assert.Equal(1, Module1.GetProductAndLevelFromFeature((std.StdString*)Str("co_professional"), &prod, &lev));
		Assert.Equal(ProdCode.prodProfessional, prod);
		byte* entry = Alloc(168), copy = Alloc(168);
		for (int offset = 0; offset < 144; offset += 24)
		{
			Buffer.MemoryCopy(Str("field" + offset), entry + offset, 24, 24);
			Buffer.MemoryCopy(Str(""), copy + offset, 24, 24);
		}
		Module1.ActivationRegEntryAssign((ActivationRegEntry*)copy, (ActivationRegEntry*)entry);
		Assert.True(Module1.ActivationRegEntryEquals((ActivationRegEntry*)copy, (ActivationRegEntry*)entry));
		Assert.Equal("field48", Module1.GetString((std.NarrowString*)(copy + 48)));
	}

	[Fact]
	public void StoredState()
	{
		OfficeVer ver = OfficeVer.Office2016;
		RegistryKey branch = Module1.GetWriteableRegistryBranch();
		long nag = DateTime.Now.AddDays(-3).Ticks;
		using (RegistryKey key = branch.CreateSubKey(Module1.CreateSecurityKeyString(ProdCode.ChemUnknown, ver, LevCode.Ent)))
			key.SetValue("RegistrationNag", nag, RegistryValueKind.QWord);
		using (RegistryKey key = branch.CreateSubKey(Module1.CreateSecurityKeyString(ProdCode.prodStandard, ver, LevCode.prodFull)))
			key.SetValue("Launch Count", (long)Module1.DecryptLaunchCount(5, ProdCode.prodStandard, LevCode.prodFull, ver), RegistryValueKind.QWord);
		Assert.Equal(nag, Module1.GetNagTime(ver, false));
		Assert.True(Module1.TimeToNagAgain(nag));
		Assert.Equal(5, Module1.GetLaunchCountValue(ProdCode.prodStandard, LevCode.prodFull, ver));
		Assert.Equal(2, Module1.GetTimebombStatusFromActCode((std.StdString*)Str("Q7RT-88KD-M2ZX-0100")));
	}

	[Fact]
	public void PagesTagsMessageBoxAndName()
	{
		string record = Desktop.RecordPages();
		Module1.CreateAndShowActivationHTMLPage("registerproduct.html", "Ada Lovelace", "13", "SN-1", "Engines", "ada@example.org", "Q7RT-88KD-M2ZX-0100");
		string page = new Uri(Desktop.Recorded(record).Trim()).LocalPath;
		Assert.Contains("Ada Lovelace", File.ReadAllText(page));
		var response = new Dictionary<string, string>();
		Module1.FillIfPresent(response, "code", "<r><code> AB-12 </code></r>");
		Assert.Equal("AB-12", response["code"]);
		string first = null, last = null;
		Module1.NameSplit(" Ada King Lovelace ", ref first, ref last);
		Assert.Equal(new[] { "Ada King", "Lovelace" }, new[] { first, last });
		Desktop.AnswerMessageBox();
		Assert.Equal(DialogResult.OK, Module1.ccShowMessageBox("text", "title", MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button1));
	}

	[Fact]
	public void PartsSetRebuildTheFullPath()
	{
		DosPath* path = Path("D:\\mol\\water.mol");
		Module1.SetBase(path, (sbyte*)Marshal.StringToHGlobalAnsi("ice"));
		Module1.SetExt(path, (sbyte*)Marshal.StringToHGlobalAnsi("cdx"));
		Assert.Equal("D:\\mol\\ice.cdx", new string(Module1.GetFullPath(path)));
		Assert.Equal(4, Module1.GetDriveLetterIndex(path));
	}

	[Fact]
	public void ModelHelpers()
	{
		byte* table = PeriodicTable(80);
		*(double*)(*(byte**)(table + 4) + 80 * 448 + 200) = -38.83;
		*(double*)(*(byte**)(table + 4) + 80 * 448 + 248) = 356.7;
		Assert.Equal(cs.cs_ElementState.Liquid, Module1.GetElementState((cs.csPeriodicTable*)table, 80, 25f));
		Assert.Equal(cs.cs_ElementState.Gas, Module1.GetElementState((cs.csPeriodicTable*)table, 80, 400f));
		byte* colors = Alloc(12);
		ushort* red = stackalloc ushort[] { 65535, 0, 0 };
		Assert.Equal(0, Module1.ColorTableFindOrAdd((CDXColorTable*)colors, (CDXColor*)red));
		red[1] = 1000;
		Assert.Equal(0, Module1.ColorTableFindColor((CDXColorTable*)colors, (CDXColor*)red, true, false));
		byte* list = Alloc(8);
		Module1.ConstructTreeHead((std.adt*)list);
		Assert.True(*(byte**)list == **(byte***)list);
		Module1.fbs((std.lf*)list);
		Assert.True(*(byte**)list == null);
		byte* vector = Alloc(12);
		pe** grown = Module1.AllocatePointers(null, Module1.PointerVectorCalculateGrowth((std.zz*)vector, 3));
		Module1.ChangePointerArray((std.zz*)vector, grown, 1, 3);
		Assert.Equal(3u, Module1.PointerVectorCapacity((std.zz*)vector));
		Assert.True(Module1.PointerVectorHasUnusedCapacity((std.zz*)vector));
	}

	[Fact]
	public void ElementRangesAtTheirEdges()
	{
		Assert.Equal(new[] { false, true, true, false }, new[] { Module1.IsLanthanide(56), Module1.IsLanthanide(57), Module1.IsLanthanide(71), Module1.IsLanthanide(72) });
		Assert.Equal(new[] { false, true, true, false }, new[] { Module1.IsActinide(88), Module1.IsActinide(89), Module1.IsActinide(103), Module1.IsActinide(104) });
		Assert.Equal(new[] { false, true, true, false }, new[] { Module1.IsTransitionMetal(20), Module1.IsTransitionMetal(21), Module1.IsTransitionMetal(30), Module1.IsTransitionMetal(31) });
		Assert.Equal(new[] { 0, 1, 5, 6, 6, -1 }, new[] { Module1.GetPeriodIndex(2), Module1.GetPeriodIndex(3), Module1.GetPeriodIndex(86), Module1.GetPeriodIndex(87), Module1.GetPeriodIndex(88), Module1.GetPeriodIndex(125) });
	}

	[Fact]
	public void ColorTableThatHoldsAColorFindsIt()
	{
		byte* colors = Alloc(12);
		ushort* color = stackalloc ushort[] { 1, 2, 3 };
		Module1.ColorTableAddColor((CDXColorTable*)colors, (CDXColor*)color);
		color[0] = 9;
		Module1.ColorTableAddColor((CDXColorTable*)colors, (CDXColor*)color);
		Assert.Equal(1, Module1.ColorTableFindOrAdd((CDXColorTable*)colors, (CDXColor*)color));
		Assert.Equal(2, Module1.ColorTableNumColors((CDXColorTable*)colors));
	}

	[Fact]
	public void DosPathSplitsAFullPath()
	{
		DosPath* path = Path("C:\\Chem\\Models\\benzene.c3xml");
		Assert.Equal(new[] { "C:", "\\Chem\\Models\\", "benzene", ".c3xml" }, new[] { new string(Module1.GetDrive(path)), new string(Module1.GetDir(path)), new string(Module1.GetBase(path)), new string(Module1.GetExt(path)) });
	}

	[Fact]
	public void LicenceVectorGrowsPastItsCapacity()
	{
		byte* licenses = Alloc(12);
		for (int i = 0; i < 5; i++)
			Module1.AddLicense((std.LicenseVector*)licenses, License("feature" + i));
		Assert.Equal(5u, Module1.LicenseVectorSize((std.LicenseVector*)licenses));
		Assert.True(Module1.LicenseVectorCapacity((std.LicenseVector*)licenses) >= 5u);
		Assert.Equal("feature0", Module1.GetString(Module1.GetLicenseName(Module1.GetLicenseAt((std.LicenseVector*)licenses, 0))));
		Assert.Equal("feature4", Module1.GetString(Module1.GetLicenseName(Module1.GetLicenseAt((std.LicenseVector*)licenses, 4))));
	}

	[Fact]
	public void NagTimeWithoutAKey()
	{
		Assert.Equal(0, Module1.GetNagTime(OfficeVer.Office2013, false));
		Assert.Equal(-1, Module1.GetNagTime(OfficeVer.Office2013, true));
	}
}
