using System;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32;
using Xunit;

public unsafe class Part002Tests
{
	// A ProgInfo of 002: valid product/level vector at 0, product 12, level 16, version 20, office version 28.
	static ProgInfo* NewProgInfo(ProdCode prod, LevCode lev, OfficeVer ver, params (ProdCode, LevCode)[] valid)
	{
		byte* pi = (byte*)Marshal.AllocHGlobal(32);
		int* list = (int*)Marshal.AllocHGlobal(8 * valid.Length + 1);
		for (int n = 0; n < valid.Length; n++)
		{
			list[2 * n] = (int)valid[n].Item1;
			list[2 * n + 1] = (int)valid[n].Item2;
		}
		*(int**)pi = list;
		*(int**)(pi + 4) = list + 2 * valid.Length;
		*(int**)(pi + 8) = list + 2 * valid.Length;
		*(int*)(pi + 12) = (int)prod;
		*(int*)(pi + 16) = (int)lev;
		*(int*)(pi + 20) = (int)ver;
		*(int*)(pi + 28) = 0;
		return (ProgInfo*)pi;
	}

	static byte* Zeroed(int size)
	{
		byte* p = (byte*)Marshal.AllocHGlobal(size);
		for (int n = 0; n < size; n++)
		{
			p[n] = 0;
		}
		return p;
	}

	static std.NarrowString* NewString(string text)
	{
		std.NarrowString* s = Module1.StringInit((std.NarrowString*)Marshal.AllocHGlobal(24));
		foreach (char c in text)
		{
			Module1.StringAppendChar(s, (sbyte)c);
		}
		return s;
	}

	static string Text(std.NarrowString* s) => new string(Module1.StringData(s), 0, *(int*)((byte*)s + 16));

	static FNELicense* NewLicense(string name, string version)
	{
		byte* lic = Zeroed(88);
		Module1.StringAssign(Module1.StringInit((std.NarrowString*)lic), (sbyte*)Marshal.StringToHGlobalAnsi(name), (uint)name.Length);
		Module1.StringAssign(Module1.StringInit((std.NarrowString*)(lic + 24)), (sbyte*)Marshal.StringToHGlobalAnsi(version), (uint)version.Length);
		return (FNELicense*)lic;
	}

	[Fact]
	public void CodesAndValidation()
	{
		Assert.Equal(16.0, Module1.VersionCodeToVersionDouble(OfficeVer.Office2016));
		Assert.Equal(OfficeVer.Office2016, Module1.VersionDoubleToVersionCode(16.0));
		Assert.Equal(SKUActivated.Professional, Module1.ProductAndLevelToSKU(ProdCode.eChemDrawPro, LevCode.Prof));
		ProdCode prod;
		LevCode lev;
		Module1.SKUToProductAndLevel(SKUActivated.Standard, &prod, &lev);
		Assert.Equal((ProdCode.ChemDraw, LevCode.StOf), (prod, lev));
		Assert.Equal(ProdCode.ChemOffice, Module1.ProductCodeToProductFamilyCode(ProdCode.ChemDrawPro3DandOffice));

		ProgInfo* pi = NewProgInfo(ProdCode.ChemUnknown, LevCode.Ent, OfficeVer.Office2016,
			(ProdCode.ChemFinder, LevCode.Prof), (ProdCode.eChemDrawPro, LevCode.StOf), (ProdCode.ChemDraw3D, LevCode.Mbrowser));
		Assert.True(Module1.IsValidatedBy(pi, ProdCode.ChemDraw, LevCode.StOf));
		Assert.Equal(ProdCode.eChemDrawPro, *(ProdCode*)((byte*)pi + 12));
		Assert.Equal(LevCode.StOf, *(LevCode*)((byte*)pi + 16));
		Assert.False(Module1.IsValidatedBy(pi, ProdCode.ChemInk, LevCode.Ent));
		Assert.True(Module1.IsValidatedBy(pi, ProdCode.ChemOffice, LevCode.Ent));
		Assert.Equal(ProdCode.ChemFinder, *(ProdCode*)((byte*)pi + 12));
		Assert.False(Module1.IsValidatedBy(NewProgInfo(ProdCode.ChemUnknown, LevCode.Prof, OfficeVer.Office2016, ((ProdCode)999, LevCode.Prof)), (ProdCode)998, LevCode.Prof));

		Module1.SelectMBrowserEntry(pi);
		Assert.Equal(ProdCode.ChemDraw3D, *(ProdCode*)((byte*)pi + 12));
		Assert.Equal(LevCode.Mbrowser, *(LevCode*)((byte*)pi + 16));
	}

	[Theory]
	[InlineData(8.49, OfficeVer.Office97)]
	[InlineData(8.5, OfficeVer.Office2000)]
	[InlineData(20.49, OfficeVer.OfficeV20)]
	[InlineData(20.5, OfficeVer.OfficeANY)]
	public void VersionBoundaries(double ver, OfficeVer code)
	{
		Assert.Equal(code, Module1.VersionDoubleToVersionCode(ver));
	}

	[Fact]
	public void ExcludedParentVersionsValidateNothing()
	{
		Assert.True(Module1.IsValidatedBy(12.0, 12.0));
		Assert.True(Module1.IsValidatedBy(8.0, 8.0));
		Assert.False(Module1.IsValidatedBy(6.0, 6.0));
		Assert.False(Module1.IsValidatedBy(0.0, 0.0));
		Assert.False(Module1.IsValidatedBy(16.0, 15.0));
	}

	[Fact]
	public void LicenceAndSkuVectors()
	{
		std.LicenseVector* licences = (std.LicenseVector*)Zeroed(12);
		for (int n = 0; n < 5; n++)
		{
			Module1.PushBackLicense(licences, NewLicense("ChemDraw feature number " + n, "16.0"));
		}
		FNELicense* first = *(FNELicense**)licences;
		Assert.Equal(5, Module1.LicenseDistance(first, *(FNELicense**)((byte*)licences + 4)));
		Assert.True(Module1.LicenseCapacity(licences) >= 5);
		Assert.Equal("ChemDraw feature number 3", Text((std.NarrowString*)Module1.AdvanceLicense(first, 3)));

		std.LicenseVector* copy = (std.LicenseVector*)Marshal.AllocHGlobal(12);
		Module1.CopyConstructLicenseVector(copy, licences, default(std.ej));
		FNELicense* copied = *(FNELicense**)copy;
		Assert.NotEqual((IntPtr)first, (IntPtr)copied);
		Assert.False(Module1.is_not_equal_to(Module1.AdvanceLicense(first, 4), Module1.AdvanceLicense(copied, 4)));
		Assert.True(Module1.is_not_equal_to(first, Module1.AdvanceLicense(copied, 1)));

		Module1.AssignLicenseRange(copy, first, Module1.AdvanceLicense(first, 2));
		Assert.Equal(2, Module1.LicenseDistance(*(FNELicense**)copy, *(FNELicense**)((byte*)copy + 4)));

		std.SkuList* skus = Module1.InitSkuList((std.SkuList*)Marshal.AllocHGlobal(12));
		byte* sku = (byte*)Marshal.AllocHGlobal(104);
		Module1.ConstructLicenseCopy((FNELicense*)(sku + 16), first);
		for (int n = 0; n < 3; n++)
		{
			*(int*)sku = n;
			Module1.AssignLicense((FNELicense*)(sku + 16), Module1.AdvanceLicense(first, n));
			Module1.PushBackSku(skus, (SKU_FNELicense*)sku);
		}
		int begin, end;
		int count = 0;
		for (std.SkuListConstIterator* it = (std.SkuListConstIterator*)Module1.GetSkuListBegin(skus, (std.SkuListIterator*)&begin); Module1.operator_not_equal_to(it, (std.SkuListConstIterator*)Module1.GetSkuListEnd(skus, (std.SkuListIterator*)&end)); *(byte**)it += 104)
		{
			SKU_FNELicense* value = Module1.SkuIteratorValue(it);
			Assert.Equal(count, *(int*)value);
			Assert.Equal("ChemDraw feature number " + count, Text((std.NarrowString*)((byte*)value + 16)));
			count++;
		}
		Assert.Equal(3, count);
		Module1.TidySkuList(skus);
		Assert.Equal(IntPtr.Zero, *(IntPtr*)skus);
	}

	[Fact]
	public void LicenceVectorReallocatesPastItsCapacityKeepingItsRecords()
	{
		std.LicenseVector* licences = (std.LicenseVector*)Zeroed(12);
		Module1.PushBackLicense(licences, NewLicense("first", "1"));
		Module1.PushBackLicense(licences, NewLicense("second", "2"));
		uint capacity = Module1.LicenseCapacity(licences);
		while (Module1.LicenseDistance(*(FNELicense**)licences, *(FNELicense**)((byte*)licences + 4)) < capacity)
		{
			Module1.PushBackLicense(licences, NewLicense("filler", "0"));
		}
		FNELicense* before = *(FNELicense**)licences;
		Module1.PushBackLicense(licences, *(FNELicense**)licences);
		FNELicense* after = *(FNELicense**)licences;
		Assert.NotEqual((IntPtr)before, (IntPtr)after);
		Assert.True(Module1.LicenseCapacity(licences) > capacity);
		Assert.Equal("second", Text((std.NarrowString*)Module1.AdvanceLicense(after, 1)));
		Assert.Equal("first", Text((std.NarrowString*)Module1.AdvanceLicense(after, (int)capacity)));
	}

	[Fact]
	public void StringFindAppendAndReplace()
	{
		std.NarrowString* text = NewString("ChemDraw Professional");
		std.NarrowString* needle = NewString("Pro");
		Assert.Equal(9u, Module1.StringFind(text, needle, 0));
		Assert.Equal(uint.MaxValue, Module1.StringFind(text, needle, 10));
		Module1.StringAppendChar(text, (sbyte)'!');
		Assert.Equal("ChemDraw Professional!", Text(text));
		Module1.StringReplace(text, 9u, 12u, (sbyte*)Marshal.StringToHGlobalAnsi("Standard"));
		Assert.Equal("ChemDraw Standard!", Text(text));
		Assert.True(Module1.StringLessThanWithUChar((sbyte*)Marshal.StringToHGlobalAnsi("ChemDraw Pro"), text));
		Assert.False(Module1.StringLessThanWithUChar((sbyte*)Marshal.StringToHGlobalAnsi("ChemOffice"), text));
		Module1.StringReplace(text, 0u, 4u, (sbyte*)Marshal.StringToHGlobalAnsi("Chemical"));
		Assert.Equal("ChemicalDraw Standard!", Text(text));
	}

	[Fact]
	public void CriticalSectionExcludesTheOtherThread()
	{
		cs.CriticalSection* section = Module1.InitCriticalSection((cs.CriticalSection*)Marshal.AllocHGlobal(24));
		int counter = 0;
		ManualResetEvent go = new ManualResetEvent(false);
		ThreadStart work = () =>
		{
			go.WaitOne();
			for (int n = 0; n < 20000; n++)
			{
				cs.CriticalSectionLocker locker;
				Module1.InitCriticalSectionLocker(&locker, section);
				Module1.Enter(section);
				int seen = counter;
				Thread.Yield();
				counter = seen + 1;
				Module1.Leave(section);
				Module1.ReleaseCriticalSectionLocker(&locker);
			}
		};
		Thread one = new Thread(work), two = new Thread(work);
		one.Start();
		two.Start();
		go.Set();
		one.Join();
		two.Join();
		Module1.DestroyCriticalSection(section);
		Assert.Equal(40000, counter);
	}

	[Fact]
	public void LaunchCountTimebombAndCache()
	{
		ProgInfo* pi = NewProgInfo(ProdCode.ChemFinder, LevCode.Prof, OfficeVer.Office2013);
		Assert.Equal(-1, Module1.GetLaunchCountValue(pi));
		RegistryKey key = Module1.GetWriteableRegistryBranch().CreateSubKey(Module1.CreateSecurityKeyString(ProdCode.ChemFinder, LevCode.Prof, OfficeVer.Office2013, 0));
		key.SetValue("Launch Count", (0x5A3C96E1L ^ ((long)ProdCode.ChemFinder << 16 | (long)LevCode.Prof << 8 | (long)OfficeVer.Office2013)) ^ 7);
		key.Close();
		Assert.Equal(7, Module1.GetLaunchCountValue(pi));

		Assert.Equal(0, Module1.GetTimebombStatusFromActCode(NewString("Q7RT-88KD-M2ZX-0000")));
		Assert.Equal(0, Module1.GetTimebombStatusFromActCode(NewString("not a code")));
		Assert.Equal(2, Module1.GetTimebombStatusFromActCode(NewString("Q7RT-88KD-M2ZX-0100")));
		Assert.Equal(1, Module1.GetTimebombStatusFromActCode(NewString("Q7RT-88KD-M2ZX-FFFF")));

		Module1.BAResetCache();
		Assert.False(Module1.BACheckProdsAgainstCache(pi, false));
		Module1.cacheIsSet = true;
		(Module1.cachedProd, Module1.cachedLev, Module1.cachedOfficeVer) = (ProdCode.ChemFinder, LevCode.Prof, OfficeVer.Office2013);
		Assert.True(Module1.BACheckProdsAgainstCache(pi, false));
		Module1.mBrowserSignOn = true;
		Assert.False(Module1.BACheckProdsAgainstCache(pi, true));
		Module1.mBrowserSignOn = false;
		Module1.cachedLev = LevCode.Ent;
		Assert.False(Module1.BACheckProdsAgainstCache(pi, false));
		Module1.BAResetCache();
	}
}
