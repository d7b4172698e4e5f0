using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

public unsafe class Part003Tests
{
	static std.NarrowString* NewString(string text)
	{
		byte* s = (byte*)Marshal.AllocHGlobal(24);
		Module1.NativeStringInit(s, 1);
		byte[] chars = Encoding.ASCII.GetBytes(text);
		fixed (byte* p = chars)
			Module1.NativeStringAssign(s, p, (uint)chars.Length, 1);
		return (std.NarrowString*)s;
	}

	// An ActivateCheck: the user's details, then the ProgInfo at 96 with one valid product and level.
	static ActivateCheck* NewCheck(ProdCode prod, LevCode lev, OfficeVer ver)
	{
		byte* check = (byte*)Marshal.AllocHGlobal(128);
		for (int offset = 0; offset < 96; offset += 24)
			Buffer.MemoryCopy(NewString(""), check + offset, 24, 24);
		int* valid = (int*)Marshal.AllocHGlobal(8);
		valid[0] = (int)prod;
		valid[1] = (int)lev;
		*(int**)(check + 96) = valid;
		*(int**)(check + 100) = *(int**)(check + 104) = valid + 2;
		*(int*)(check + 108) = (int)prod;
		*(int*)(check + 112) = (int)lev;
		*(int*)(check + 116) = (int)ver;
		return (ActivateCheck*)check;
	}

	static int exitCalls;
	static void CountExit() => exitCalls++;

	[Fact]
	public void ModuleStartsAndDomainUnloadRunsTheExitCallbacks()
	{
		Assert.True(Module1.IsModuleInitialized());
		Assert.Equal(__scrt_native_startup_state.initialized, Module1.__scrt_current_native_startup_state);
		uint* facet = (uint*)Marshal.AllocHGlobal(8);
		facet[1] = 1;
		Module1.FacetRegister((std._Facet_base*)facet);
		for (int n = 0; n < 40; n++)
			Assert.Equal(0, Module1._atexit_m(&CountExit));

		Module1.DomainUnload(null, EventArgs.Empty);
		Assert.Equal(40, exitCalls);
		Assert.True(Module1._Fac_head == null);
		Assert.Equal(__scrt_native_startup_state.uninitialized, Module1.__scrt_current_native_startup_state);
		Module1.DomainUnload(null, EventArgs.Empty);
		Assert.Equal(40, exitCalls);
	}

	[Fact]
	public void ActivationIsRequiredWhileTheLicenceServiceRefuses()
	{
		ActivateCheck* check = NewCheck(ProdCode.PROD_CHEMDRAWPROF, LevCode.LEV_STANDARD, OfficeVer.VER_EXCEL2016);
		Assert.True(Module1.IsActivationRequired(check, false, false));
		Desktop.AnswerMessageBox();
		Assert.True(Module1.IsActivationRequired(check, true, false));
		Assert.False(Module1.IsActivated(check, false));
		Assert.Equal(SKUActivated.SKU_UnknownActivated, Module1.GetActivatedSKU(check, true));
		Assert.Equal((ProdCode.PROD_CHEMDRAWPROF, LevCode.LEV_STANDARD, OfficeVer.VER_EXCEL2016), (Module1.GetProductCode(check), Module1.GetLevelCode(check), Module1.GetVersionCode(check)));
		Assert.False(Module1.IsActivationCached((ProgInfo*)((byte*)check + 96), false));
	}

	[Fact]
	public void RunActivationBothWays()
	{
		ActivateCheck* check = NewCheck(ProdCode.PROD_CHEMFINDER, LevCode.LEV_STANDARD, OfficeVer.VER_EXCEL2013);
		Desktop.AnswerMessageBox();
		Assert.Equal(ActivationReturnValue.CANCEL_BUTTON, Module1.RunActivation(check));

		RegistryKey key = Module1.GetWriteableRegistryBranch().CreateSubKey(Module1.CreateSecurityKeyString(ProdCode.PROD_CHEMFINDER, OfficeVer.VER_EXCEL2013, LevCode.LEV_STANDARD));
		key.SetValue("User Name", "Ada Lovelace");
		key.SetValue("Email", "ada@example.org");
		key.SetValue("Activation Code", "Q7RT-88KD-M2ZX-0100");
		key.Close();
		Desktop.AnswerMessageBox();
		Assert.Equal(ActivationReturnValue.ACTIVATION_FAILED, Module1.RunActivation(check));
		Assert.True(Module1.IsActivationRequired(check, false, false));

		string record = Desktop.RecordPages();
		Module1.useLegacyActivation = true;
		try
		{
			Assert.Equal(ActivationReturnValue.ACTIVATE_EMAIL, Module1.RunActivation(check));
		}
		finally
		{
			Module1.useLegacyActivation = false;
		}
		string page = File.ReadAllText(new Uri(Desktop.Recorded(record).Trim()).LocalPath);
		Assert.Contains("Ada Lovelace", page);
		Assert.Contains("Q7RT-88KD-M2ZX-0100", page);

		check = NewCheck(ProdCode.PROD_CHEMINFO, LevCode.LEV_STANDARD, OfficeVer.VER_EXCEL2013);
		key = Registry.CurrentUser.CreateSubKey(Module1.CreateSecurityKeyString(ProdCode.PROD_CHEMINFO, OfficeVer.VER_EXCEL2013, LevCode.LEV_STANDARD));
		key.SetValue("User Name", "Grace Hopper");
		key.Close();
		record = Desktop.RecordPages();
		(Module1.useLegacyActivation, Module1.writeableBranch) = (true, 2);
		try
		{
			Assert.Equal(ActivationReturnValue.ACTIVATE_EMAIL, Module1.RunActivation(check));
		}
		finally
		{
			(Module1.useLegacyActivation, Module1.writeableBranch) = (false, 0);
		}
		Assert.Contains("Grace Hopper", File.ReadAllText(new Uri(Desktop.Recorded(record).Trim()).LocalPath));
	}

	[Fact]
	public void FlexNetErrorBecomesTheMessageTheUserSees()
	{
		flcError* error;
		flcComm* comm;
		void* response;
		uint size;
		Module1.FlcErrorCreate(&error);
		Module1.FlcCommCreate(&comm, error);
		Assert.Equal(0, Module1.FlcCommSendBinaryMessage(comm, null, 0u, &response, &size, error));
		Assert.Equal("The license server cannot be reached. (FlexNet error 0x74000103)", Module1.FNEErrorText(error));
		Module1.FlcCommDelete(&comm, error);
		Module1.FlcErrorDelete(&error);
	}

	[Fact]
	public void Codes()
	{
		Assert.Equal(15.0, Module1.VersionCodeToVersionDouble(OfficeVer.VER_EXCEL2016));
		ProdCode prod;
		LevCode lev;
		Module1.SKUToProductAndLevel(Module1.ProductAndLevelToSKU(ProdCode.PROD_CHEMOFFICEPROF, LevCode.LEV_STANDARD), &prod, &lev);
		Assert.Equal((ProdCode.PROD_CHEMOFFICEPROF, LevCode.LEV_STANDARD), (prod, lev));
		Assert.Equal(ProdCode.PROD_CHEMFINDERENT, Module1.ProductCodeToProductFamilyCode(ProdCode.PROD_MEDCHEMENT));
		ActivateCheck* check = NewCheck(ProdCode.PROD_CHEMDRAWPROF, LevCode.LEV_STANDARD, OfficeVer.VER_EXCEL2016);
		Assert.True(Module1.IsValidatedBy((ProgInfo*)((byte*)check + 96), ProdCode.PROD_CHEMDRAW, LevCode.LEV_STANDARD));
		Assert.False(Module1.IsValidatedBy((ProgInfo*)((byte*)check + 96), ProdCode.PROD_CHEMFINDER, LevCode.LEV_STANDARD));
		Assert.True(Module1.IsValidatedBy((ProgInfo*)((byte*)check + 96), ProdCode.PROD_CHEMOFFICEPROF, LevCode.LEV_STANDARD));
	}

	[Theory]
	[InlineData(8.49, OfficeVer.VER_EXCEL2009)]
	[InlineData(8.5, OfficeVer.VER_EXCEL2010)]
	[InlineData(18.49, OfficeVer.VER_EXCEL2019)]
	[InlineData(18.5, OfficeVer.VER_UNKNOWN)]
	public void VersionBoundaries(double ver, OfficeVer code)
	{
		Assert.Equal(code, Module1.VersionDoubleToVersionCode(ver));
	}

	[Fact]
	public void StoredState()
	{
		Assert.Equal(-1L, Module1.GetFNECallHomeTime(OfficeVer.VER_EXCEL2011));
		RegistryKey key = Module1.GetWriteableRegistryBranch().CreateSubKey(Module1.CreateSecurityKeyString(ProdCode.ChemUnknown, OfficeVer.VER_EXCEL2011, LevCode.Ent));
		key.SetValue("FNECallHome", 636000000000000000L);
		key.Close();
		Assert.Equal(636000000000000000L, Module1.GetFNECallHomeTime(OfficeVer.VER_EXCEL2011));
		Assert.Equal(-1, Module1.GetLaunchCountValue(ProdCode.PROD_CAS, LevCode.LEV_STANDARD, OfficeVer.VER_EXCEL2011));
		Assert.Equal(2, Module1.GetTimebombStatusFromActCode(NewString("Q7RT-88KD-M2ZX-0100")));
		Module1.BAResetCache();
		Assert.False(Module1.BAIsCacheSet());
		byte[] code = { 1, 2, 4 }, encrypted = new byte[3];
		fixed (byte* input = code, output = encrypted)
			Module1.ActCodeEncrypt(input, output, 3);
		Assert.Equal(new byte[] { 0xF9, 0xFA, 0xFC }, encrypted);
	}

	[Fact]
	public void LicenceHelpers()
	{
		FNEActivationHelperWin* helper = Module1.FNEActivationHelperWinConstruct((FNEActivationHelperWin*)Marshal.AllocHGlobal(116));
		FNEActivationHelperBase* helperBase = (FNEActivationHelperBase*)helper;
		Assert.Equal(0, Module1.GetActivatedLicenseCount(helperBase));
		Assert.Equal(0, Module1.GetAvailableLicenseCount(helperBase));
		Assert.Equal("", Module1.GetString((std.NarrowString*)Module1.GetCurrentLicense(helperBase)));
		ProdCode prod;
		LevCode lev;
		Assert.Equal(4, Module1.FeatureNameToProductAndLevel(NewString("cd_prime"), &prod, &lev));
		Assert.Equal((ProdCode.PROD_CHEMDRAW, LevCode.LEV_FOCUSEDACT), (prod, lev));
		Assert.Equal(0, Module1.FeatureNameToProductAndLevel(NewString("cd_primer"), &prod, &lev));
		Assert.False(Module1.IsFeatureActivated(helperBase, (std.LicenseVector*)((byte*)helper + 4), NewString("cd_prime")));

		byte* licenses = (byte*)helper + 4;
		byte* license = (byte*)Marshal.AllocHGlobal(88);
		Buffer.MemoryCopy(NewString("co_professional"), license, 24, 24);
		Buffer.MemoryCopy(NewString("GalleVan"), license + 24, 24, 24);
		Module1.LicenseVectorPushBack((std.LicenseVector*)licenses, (FNELicense*)license);
		Assert.True(Module1.IsLicenseActivated(helperBase, (FNELicense*)license));
		Assert.True(Module1.IsFeatureActivated(helperBase, (std.LicenseVector*)licenses, NewString("co_professional")));
		Module1.FNEActivationHelperWinDestroy(helper);

		string record = Desktop.RecordPages();
		Module1.ShowHelpFile(helper, NewString("/tmp/activationhelp.html"));
		Assert.Equal("file:///tmp/activationhelp.html", Desktop.Recorded(record).Trim());

		string title = "Suppressible " + Guid.NewGuid();
		Process answer = Process.Start("sh", "-c \"xdotool search --sync --name '" + title + "' key Return\"");
		Assert.True(Module1.MessagePopupOkCancelSuppressable(NewString("Send the activation request now?"), NewString(title), NewString("{2B6F2E4A-7A3F-4C27-9A51-3C1D9B0E6F10}")));
		answer.WaitForExit();
		Directory.CreateDirectory(Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".shmessageboxcheck"));
		File.WriteAllText(Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".shmessageboxcheck", "{2B6F2E4A-7A3F-4C27-9A51-3C1D9B0E6F10}"), "");
		Assert.False(Module1.MessagePopupOkCancelSuppressable(NewString("Send the activation request now?"), NewString(title), NewString("{2B6F2E4A-7A3F-4C27-9A51-3C1D9B0E6F10}")));
	}

	[Fact]
	public void PagesTagsNamesStringsBstrAndBitQueue()
	{
		var response = new Dictionary<string, string>();
		Module1.ExtractTagValue(response, "Status", "<Status> refused </Status>");
		Assert.Equal("refused", response["Status"]);
		Desktop.AnswerMessageBox();
		Assert.Equal(DialogResult.OK, Module1.ShowTopMostMessageBox("Activation is required.", "GalleVan Software Activation", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1));
		string first = null, last = null;
		Module1.NameSplit("Augusta Ada King", ref first, ref last);
		Assert.Equal(("Augusta Ada", "King"), (first, last));

		std.NarrowString* text = NewString("GalleVan");
		Module1.StringAppend(text, NewString(" Software Activation"));
		Assert.Equal("GalleVan Software Activation", Module1.GetString(text));
		Assert.True(16u <= *(uint*)((byte*)text + 20));
		Assert.Equal(9u, Module1.StringFind(text, (sbyte*)Marshal.StringToHGlobalAnsi("Software"), 0u));
		Module1.StringAssign(text, NewString("Short"));
		Module1.StringBecomeSmall(text);
		Assert.Equal(15u, *(uint*)((byte*)text + 20));
		Assert.Equal("Short", Module1.GetString(text));

		byte* bstr = (byte*)Marshal.AllocHGlobal(4);
		fixed (char* chars = "Activation")
			Module1.BstrConstruct((_bstr_t*)bstr, chars);
		Assert.Equal("Activation", new string(*(char**)*(byte**)bstr));
		Module1.BstrRelease((_bstr_t*)bstr);
		Assert.Equal(0, *(int*)bstr);

		byte* queue = (byte*)Marshal.AllocHGlobal(20);
		for (int i = 0; i < 20; i++)
			queue[i] = 0;
		byte[] bits = new byte[300];
		Random random = new Random(3);
		for (int n = 0; n < bits.Length; n++)
		{
			bits[n] = (byte)random.Next(2);
			Module1.BitQueuePushBits((BitQueue*)queue, bits[n], 1);
		}
		foreach (byte bit in bits)
			Assert.Equal(bit, Module1.BitQueuePopBit((BitQueue*)queue));
		Assert.Equal(0, Module1.BitQueuePopBit((BitQueue*)queue));
		Module1.BitQueueDestroy((BitQueue*)queue);
	}
}
