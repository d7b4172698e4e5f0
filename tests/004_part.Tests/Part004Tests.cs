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

public unsafe class Part004Tests
{
	// A std::string of this build: the characters in place, or in a block once there are 16 or more.
	static byte* SetString(byte* s, string text)
	{
		byte[] chars = Encoding.ASCII.GetBytes(text + "\0");
		byte* data = s;
		if (chars.Length > 16)
		{
			data = (byte*)Marshal.AllocHGlobal(chars.Length);
			*(byte**)s = data;
		}
		Marshal.Copy(chars, 0, (IntPtr)data, chars.Length);
		*(int*)(s + 16) = text.Length;
		*(int*)(s + 20) = Math.Max(15, text.Length);
		return s;
	}

	static string Text(byte* s) => Module1.GetString((std.NarrowString*)s);

	static ActivateCheck* NewCheck(ProdCode prod, LevCode lev, OfficeVer ver, params string[] user)
	{
		byte* check = (byte*)Marshal.AllocHGlobal(136);
		for (int n = 0; n < 4; n++)
			SetString(check + 28 * n, user.Length > n ? user[n] : "");
		Module1.InitProgramInfo((ProgInfo*)(check + 112), prod, lev, ver, ver, 2, 7);
		return (ActivateCheck*)check;
	}

	static int exitCalls;
	static void CountExit() => exitCalls++;

	[Fact]
	public void ModuleStartsAndUnloadsWithItsExitLists()
	{
		Assert.True(Module1.IsStartupDone());
		Assert.Equal(__enative_startup_state.__initialized, Module1.__native_startup_state);
		Assert.True(Module1.__exit_list_size_app_domain >= 32u);
		uint* facet = (uint*)Marshal.AllocHGlobal(8);
		facet[0] = 0;
		facet[1] = 1;
		Module1.RegisterFacet((std.locale.facet*)facet);
		Assert.True(Module1._Fac_head != null);
		for (int n = 0; n < 40; n++)
			Module1._AtModuleExit_m(&CountExit);

		Module1.OnAppDomainUnload(null, EventArgs.Empty);
		Assert.Equal(40, exitCalls);
		Assert.True(Module1._Fac_head == null);
		Assert.False(Module1.initializedNative);
		Assert.Equal(__enative_startup_state.__uninitialized, Module1.__native_startup_state);
		Module1.OnAppDomainUnload(null, EventArgs.Empty);
		Assert.Equal(40, exitCalls);
	}

	[Fact]
	public void ActivationIsRequiredWhileTheLicenceServiceRefuses()
	{
		ActivateCheck* check = NewCheck(ProdCode.ChemDraw, LevCode.Prof, OfficeVer.Office2016, "Engines", "Ada Lovelace", "SN-1", "ada@example.org");
		Assert.True(Module1.NeedsActivation(check));
		Assert.True(Module1.ShouldActivate(check, false, false));
		Assert.True(Module1.ShouldActivate(check, false, true));
		Assert.Equal(ProdCode.ChemDraw, Module1.GetActivationProduct(check));
		Assert.Equal(LevCode.Prof, Module1.GetActivationLevel(check));
		Desktop.AnswerMessageBox();
		Assert.Equal(-1, Module1.CheckActivation(check, true));
	}

	[Fact]
	public void SecurityKeysAreSavedAndReadBack()
	{
		ActivateCheck* check = NewCheck(ProdCode.ChemOffice, LevCode.Ent, OfficeVer.Office2013, "Engines", "Ada Lovelace", "SN-1", "ada@example.org");
		Assert.Equal(-1, Module1.GetLaunchCountValue(ProdCode.ChemOffice, LevCode.Ent, OfficeVer.Office2013));
		Assert.True(Module1.SaveSecurityKeys(ProdCode.ChemOffice, LevCode.Ent, OfficeVer.Office2013, "Q7RT-88KD-M2ZX-0100", (UserInfo*)check, true));
		RegistryKey key = Module1.OpenSubkeyReadonly(Module1.CreateSecurityKeyString(ProdCode.ChemOffice, OfficeVer.Office2013, LevCode.Ent));
		Assert.Equal("Ada Lovelace", key.GetValue("User Name"));
		Assert.Equal("Engines", key.GetValue("Organization"));
		Assert.Equal("SN-1", key.GetValue("Serial Number"));
		Assert.Equal("ada@example.org", key.GetValue("Email"));
		Assert.Equal("Q7RT-88KD-M2ZX-0100", key.GetValue("Activation Code"));
		key.Close();
		long nag = Convert.ToInt64(Module1.OpenSubkeyReadonly(Module1.CreateSecurityKeyString(ProdCode.ChemUnknown, OfficeVer.Office2013, LevCode.Ent)).GetValue("RegistrationNag"));
		Assert.InRange(DateTime.Now.Ticks - nag, TimeSpan.FromHours(23).Ticks, TimeSpan.FromHours(25).Ticks);
		Assert.True(Module1.NeedsActivation(check));

		key = Module1.OpenSubkeyWriteable(Module1.CreateSecurityKeyString(ProdCode.ChemOffice, OfficeVer.Office2013, LevCode.Ent));
		key.SetValue("Launch Count", (0x5A3C96E1L ^ ((long)ProdCode.ChemOffice << 16 | (long)LevCode.Ent << 8 | (long)OfficeVer.Office2013)) ^ 3);
		key.Close();
		Assert.Equal(3, Module1.GetLaunchCountValue(ProdCode.ChemOffice, LevCode.Ent, OfficeVer.Office2013));
	}

	[Fact]
	public void TimeToNagAgainAfterTwoDays()
	{
		Assert.False(Module1.TimeToNagAgain(DateTime.Now.AddDays(-2).AddMinutes(5).Ticks));
		Assert.True(Module1.TimeToNagAgain(DateTime.Now.AddDays(-2).AddMinutes(-5).Ticks));
	}

	[Fact]
	public void RecordsAreSetReadAndCopied()
	{
		ProgInfo* info = (ProgInfo*)Marshal.AllocHGlobal(24);
		Module1.InitProgramInfo(info, ProdCode.ChemFinder, LevCode.StOf, OfficeVer.Office2010, OfficeVer.Office2007, 3, 1234);
		Module1.SetProgramInfoLevel(info, LevCode.Prof);
		Assert.Equal((ProdCode.ChemFinder, LevCode.Prof, OfficeVer.Office2010, OfficeVer.Office2007, 3, 1234),
			(Module1.GetProgramInfoProduct(info), Module1.GetProgramInfoLevel(info), Module1.GetProgramInfoVersion(info), Module1.GetProgramInfoVersionRegCode(info), Module1.GetProgramInfoBug(info), Module1.GetProgramInfoBuild(info)));

		byte* entry = (byte*)Marshal.AllocHGlobal(176), copy = (byte*)Marshal.AllocHGlobal(176);
		for (int offset = 0; offset < 168; offset += 28)
		{
			SetString(entry + offset, "");
			SetString(copy + offset, "");
		}
		Assert.True(Module1.IsActivationEntryEmpty((ActivationRegEntry*)entry));
		Module1.SetActivationCode((ActivationRegEntry*)entry, (std.NarrowString*)SetString((byte*)Marshal.AllocHGlobal(28), "Q7RT-88KD-M2ZX-0100"));
		Module1.SetActivationNagTime((ActivationRegEntry*)entry, 42L);
		Module1.AssignUserInfo(Module1.GetActivationUserInfo((ActivationRegEntry*)entry), (UserInfo*)NewCheck(ProdCode.ChemDraw, LevCode.Prof, OfficeVer.Office2016, "Engines", "Ada Lovelace"));
		Assert.False(Module1.IsActivationEntryEmpty((ActivationRegEntry*)entry));
		Module1.AssignActivationRegEntry((ActivationRegEntry*)copy, (ActivationRegEntry*)entry);
		Assert.Equal("Q7RT-88KD-M2ZX-0100", Text(copy + 28));
		Assert.Equal("Ada Lovelace", Text((byte*)Module1.GetActivationUserInfo((ActivationRegEntry*)copy) + 28));
		Assert.Equal(42L, Module1.GetActivationNagTime((ActivationRegEntry*)copy));
	}

	[Fact]
	public void PagesKeywordsMessageBoxBitQueueAndEncryption()
	{
		string record = Desktop.RecordPages();
		Module1.CreateAndShowActivationHTMLPage("registerproduct.html", "Ada Lovelace", "16.0", "SN-1", "Engines", "ada@example.org", "Q7RT-88KD-M2ZX-0100");
		string page = File.ReadAllText(new Uri(Desktop.Recorded(record).Trim()).LocalPath);
		Assert.Contains("Ada Lovelace", page);
		Assert.Contains("registerproductemail.html", page);

		var response = new Dictionary<string, string>();
		Module1.AddKeyword(response, "Code", "<Code> 42 </Code>");
		Module1.AddKeyword(response, "Status", "<Status>refused");
		Assert.Equal("42", response["Code"]);
		Assert.False(response.ContainsKey("Status"));

		Desktop.AnswerMessageBox();
		Assert.Equal(DialogResult.OK, Module1.ShowMessageBox("Activation is required.", "GalleVan Software Activation", MessageBoxButtons.OK));

		BitQueue* queue = Module1.InitBitQueue((BitQueue*)Marshal.AllocHGlobal(32));
		Random random = new Random(7);
		byte[] bits = new byte[300];
		for (int n = 0; n < bits.Length; n++)
		{
			bits[n] = (byte)random.Next(2);
			Module1.PushBits(queue, bits[n], 1);
		}
		for (int n = 0; n < 100; n++)
			Assert.Equal(bits[n], Module1.PopBit(queue));
		Module1.PushBits(queue, 0x5, 3);
		for (int n = 100; n < bits.Length; n++)
			Assert.Equal(bits[n], Module1.PopBit(queue));
		Assert.Equal(new byte[] { 1, 0, 1 }, new[] { Module1.PopBit(queue), Module1.PopBit(queue), Module1.PopBit(queue) });
		Module1.DestroyBitQueue(queue);

		byte[] code = { 1, 2, 4 }, encrypted = new byte[3];
		fixed (byte* input = code, output = encrypted)
			Module1.ActCodeEncrypt(input, output, 3);
		Assert.Equal(new byte[] { 0xF9, 0xFA, 0xFC }, encrypted);
	}

	[Fact]
	public void PoppingAnEmptyBitQueueGivesZero()
	{
		BitQueue* queue = Module1.InitBitQueue((BitQueue*)Marshal.AllocHGlobal(32));
		Assert.Equal(0, Module1.PopBit(queue));
		Module1.PushBits(queue, 1, 1);
		Assert.Equal(1, Module1.PopBit(queue));
		Assert.Equal(0, Module1.PopBit(queue));
		Module1.DestroyBitQueue(queue);
	}
}
