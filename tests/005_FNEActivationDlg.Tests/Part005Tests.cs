using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using FNEActivationDlg;
using Microsoft.Win32;
using Xunit;

public unsafe class Part005Tests
{
	static std.NarrowString* NewString(string text)
	{
		std.NarrowString* s = (std.NarrowString*)Marshal.AllocHGlobal(28);
		Module1.NativeStringInit(s, 1);
		Module1.ReplaceString(s, 0u, 0u, (sbyte*)Marshal.StringToHGlobalAnsi(text), (uint)text.Length);
		return s;
	}

	static FNELicense* NewLicense(string name, string vendor)
	{
		byte* license = (byte*)Marshal.AllocHGlobal(96);
		for (int i = 0; i < 96; i++)
			license[i] = 0;
		Module1.NativeStringInit(license, 1);
		Module1.NativeStringInit(license + 28, 1);
		Module1.SetLicenseName((FNELicense*)license, NewString(name));
		Module1.SetVendor((FNELicense*)license, NewString(vendor));
		return (FNELicense*)license;
	}

	static std.LicenseVector* NewLicenses()
	{
		int* licenses = (int*)Marshal.AllocHGlobal(16);
		licenses[0] = licenses[1] = licenses[2] = 0;
		return (std.LicenseVector*)licenses;
	}

	static Control Find(Form form, string name) => form.Controls.Find(name, true)[0];

	static void Type(Form form, string name, string text)
	{
		Find(form, name).Text = text;
		Application.DoEvents();
	}

	[Fact]
	public void DialogGatesActivateAndHandsBackWhatWasTyped()
	{
		byte* uinfo = (byte*)Marshal.AllocHGlobal(112);
		for (int offset = 0; offset < 112; offset += 28)
			Module1.NativeStringInit(uinfo + offset, 1);
		using (Dialog dialog = new Dialog())
		{
			dialog.m_uinfo = (UserInfo*)uinfo;
			dialog.Show();
			Application.DoEvents();
			Assert.Equal(250, dialog.Size.Height);
			Assert.False(Find(dialog, "radioButtonEmail").Visible);
			Type(dialog, "textBoxName", "Ada Lovelace");
			Type(dialog, "textBoxActivationCode", "Q7RT-88KD");
			Assert.False(Find(dialog, "buttonActivate").Enabled);
			Type(dialog, "textBoxActivationCode", "Q7RT-88KD-M2ZX-0100");
			Assert.False(Find(dialog, "buttonActivate").Enabled);
			Type(dialog, "textBoxEmail", "ada@example.org");
			Assert.True(Find(dialog, "buttonActivate").Enabled);

			((Button)Find(dialog, "buttonMoreOptions")).PerformClick();
			Assert.Equal(470, dialog.Size.Height);
			Assert.True(Find(dialog, "radioButtonUpload").Visible);
			((RadioButton)Find(dialog, "radioButtonUpload")).Checked = true;
			((Button)Find(dialog, "buttonActivate")).PerformClick();
			Assert.Equal(ActivationReturnValue.ACTIVATE_UPLOAD, dialog.m_return);
			Assert.Equal("Q7RT-88KD-M2ZX-0100", dialog.m_actcode);
			((Button)Find(dialog, "buttonDeactivate")).PerformClick();
			Assert.Equal(ActivationReturnValue.DEACTIVATE_UPLOAD, dialog.m_return);

			((Button)Find(dialog, "buttonQuit")).PerformClick();
			Assert.Equal(ActivationReturnValue.CANCEL_BUTTON, dialog.m_return);
		}
		using (Dialog dialog = new Dialog())
		{
			dialog.m_return = ActivationReturnValue.ACTIVATE_ONLINE;
			dialog.Shown += (sender, e) => dialog.Close();
			dialog.ShowDialog();
			Assert.Equal(ActivationReturnValue.CANCEL_BUTTON, dialog.m_return);
		}
		Assert.Equal("Ada Lovelace", Module1.GetString((std.NarrowString*)(uinfo + 28)));
		Assert.Equal("ada@example.org", Module1.GetString((std.NarrowString*)(uinfo + 84)));
		RegistryKey saved = Module1.GetWriteableRegistryBranch().OpenSubKey(Module1.CommonDetailsKey);
		Assert.Equal("Ada Lovelace", saved.GetValue("User Name"));
	}

	[Fact]
	public void DialogShowsTheCallersDetailsAndFitsInMoreOptions()
	{
		byte* uinfo = (byte*)Marshal.AllocHGlobal(112);
		for (int offset = 0; offset < 112; offset += 28)
			Module1.NativeStringInit(uinfo + offset, 1);
		Module1.ReplaceString((std.NarrowString*)uinfo, 0u, 0u, (sbyte*)Marshal.StringToHGlobalAnsi("Engines"), 7u);
		Module1.ReplaceString((std.NarrowString*)(uinfo + 28), 0u, 0u, (sbyte*)Marshal.StringToHGlobalAnsi("Ada Lovelace"), 12u);
		Module1.ReplaceString((std.NarrowString*)(uinfo + 84), 0u, 0u, (sbyte*)Marshal.StringToHGlobalAnsi("ada@example.org"), 15u);
		using (Dialog dialog = new Dialog())
		{
			dialog.m_uinfo = (UserInfo*)uinfo;
			dialog.Show();
			Application.DoEvents();
			Assert.Equal(("Ada Lovelace", "Engines", "ada@example.org"), (Find(dialog, "textBoxName").Text, Find(dialog, "textBoxCompany").Text, Find(dialog, "textBoxEmail").Text));
			Assert.Equal("ada@example.org", Module1.GetString((std.NarrowString*)(uinfo + 84)));

			((Button)Find(dialog, "buttonMoreOptions")).PerformClick();
			Application.DoEvents();
			foreach (Control button in dialog.Controls)
				if (button is Button)
					Assert.True(dialog.ClientRectangle.Contains(button.Bounds), $"{button.Name} {button.Bounds} outside {dialog.ClientRectangle}");
		}
	}

	[Fact]
	public void ActivationCodeMustFollowTheMask()
	{
		using (Dialog dialog = new Dialog())
		{
			Assert.True(dialog.IsActivationCode("Q7RT-88KD-M2ZX-0100"));
			Assert.False(dialog.IsActivationCode("Q7RT-88KD-M2ZX-010"));
			Assert.False(dialog.IsActivationCode("Q7RT88KDM2ZX01000000"));
			Assert.False(dialog.IsActivationCode("Q7RT_88KD-M2ZX-0100"));
		}
	}

	[Fact]
	public void LicenceRecords()
	{
		std.LicenseVector* licenses = NewLicenses();
		FNELicense* professional = NewLicense("co_professional", "GalleVan");
		for (int n = 0; n < 9; n++)
			Module1.PushBackLicense(licenses, n == 4 ? professional : NewLicense("feature" + n, "GalleVan"));
		Assert.Equal(9u, Module1.LicenseCount(licenses));
		Assert.True(Module1.LicenseCapacity(licenses) >= 9u);
		Module1.PushBackLicense(licenses, Module1.GetLicenseAt(licenses, 0));
		Assert.Equal("feature0", Module1.GetString((std.NarrowString*)Module1.GetLicenseAt(licenses, 9)));

		std.LicenseVector* copy = NewLicenses();
		Module1.AssignLicenses(copy, licenses);
		Assert.Equal(10u, Module1.LicenseCount(copy));
		Assert.True(Module1.LicenseEquals(Module1.GetLicenseAt(copy, 4), professional));
		Assert.True(Module1.LicenseNotEquals(Module1.GetLicenseAt(copy, 3), professional));
		Module1.SetVendor(Module1.GetLicenseAt(copy, 4), NewString("Other"));
		Assert.False(Module1.LicenseEquals(Module1.GetLicenseAt(copy, 4), professional));
		bool expired = true;
		Module1.SetExpired(Module1.GetLicenseAt(copy, 4), &expired);
		Assert.Equal(1, *((byte*)Module1.GetLicenseAt(copy, 4) + 56));

		ProdCode prod;
		LevCode lev;
		Assert.Equal(2, Module1.FeatureNameToProductAndLevel(NewString("cd_professional"), &prod, &lev));
		Assert.Equal((ProdCode.CD, LevCode.Professional), (prod, lev));
		Assert.Equal(0, Module1.FeatureNameToProductAndLevel(NewString("unknown"), &prod, &lev));

		byte* helper = (byte*)Marshal.AllocHGlobal(20);
		Buffer.MemoryCopy(licenses, helper + 4, 16, 16);
		Assert.True(Module1.IsLicenseActivated((FNEActivationHelperBase*)helper, professional));
		Assert.False(Module1.IsLicenseActivated((FNEActivationHelperBase*)helper, NewLicense("co_professional", "Other")));
		Assert.True(Module1.IsFeatureActivated((FNEActivationHelperBase*)helper, licenses, NewString("co_professional")));
		Assert.False(Module1.IsFeatureActivated((FNEActivationHelperBase*)helper, licenses, NewString("cd_prime")));
	}

	[Fact]
	public void EmailRequestIsComposedAndOpened()
	{
		string record = Desktop.RecordPages();
		Module1.ComposeEmail(null, NewString("activate@vendor.example"), NewString("Activation request"), NewString("Please activate"), NewString("/tmp/request.bin"));
		string mail = Desktop.Recorded(record);
		Assert.StartsWith("mailto:activate@vendor.example?subject=Activation%20request&attachment=/tmp/request.bin&body=Please%20activate", mail);
		Assert.Contains("following%20file%3A%20request.bin", mail);
	}

	[Fact]
	public void StoredStateAndPages()
	{
		Assert.Equal(Registry.LocalMachine, Module1.GetWriteableRegistryBranch());
		Assert.Equal(-1, Module1.GetLaunchCountValue(ProdCode.CO, LevCode.Prime, OfficeVer.Office2010));
		Assert.Equal(0, Module1.GetNagTime(OfficeVer.Office2010, false));
		Assert.Equal(-1, Module1.GetNagTime(OfficeVer.Office2010, true));
		RegistryKey key = Registry.LocalMachine.CreateSubKey(Module1.CreateSecurityKeyString(ProdCode.CO, OfficeVer.Office2010, LevCode.Prime));
		key.SetValue("Launch Count", (0x5A3C96E1L ^ ((long)ProdCode.CO << 16 | (long)LevCode.Prime << 8 | (long)OfficeVer.Office2010)) ^ 12);
		key.Close();
		Assert.Equal(12, Module1.GetLaunchCountValue(ProdCode.CO, LevCode.Prime, OfficeVer.Office2010));
		key = Registry.LocalMachine.CreateSubKey(Module1.CreateSecurityKeyString(ProdCode.ChemUnknown, OfficeVer.Office2010, LevCode.Ent));
		key.SetValue("RegistrationNag", 636000000000000000L);
		key.Close();
		Assert.Equal(636000000000000000L, Module1.GetNagTime(OfficeVer.Office2010, false));
		Assert.True(Module1.TimeToNagAgain(636000000000000000L));
		Assert.False(Module1.TimeToNagAgain(DateTime.Now.AddDays(-1).Ticks));

		byte* pinfo = (byte*)Marshal.AllocHGlobal(32);
		*(int*)(pinfo + 12) = (int)ProdCode.CO;
		*(int*)(pinfo + 16) = (int)LevCode.Prime;
		*(int*)(pinfo + 20) = (int)OfficeVer.Office2010;
		Assert.False(Module1.BACheckProductLicensed((ProgInfo*)pinfo, false));
		(Module1.cacheIsSet, Module1.cachedProd, Module1.cachedLev, Module1.cachedOfficeVer) = (true, ProdCode.CO, LevCode.Prime, OfficeVer.Office2010);
		Assert.True(Module1.BACheckProductLicensed((ProgInfo*)pinfo, false));
		Module1.BAResetCache();
		Assert.False(Module1.BAIsCacheSet());

		Assert.Equal(2, Module1.GetTimebombStatusFromActCode(NewString("Q7RT-88KD-M2ZX-0100")));
		byte[] code = { 1, 2, 4 }, encrypted = new byte[3];
		fixed (byte* input = code, output = encrypted)
			Module1.ActCodeEncrypt(input, output, 3);
		Assert.Equal(new byte[] { 0xF9, 0xFA, 0xFC }, encrypted);
		var response = new Dictionary<string, string>();
		Module1.ExtractTagValue(response, "Status", "<Status> refused </Status>");
		Module1.ExtractTagValue(response, "Code", "<Code>7");
		Assert.Equal("refused", response["Status"]);
		Assert.False(response.ContainsKey("Code"));

		string record = Desktop.RecordPages();
		Module1.CreateAndShowActivationHTMLPage("registerproduct.html", "Ada Lovelace", "15.0", "S-1", "Engines", "ada@example.org", "Q7RT-88KD-M2ZX-0100");
		string shown = new Uri(Desktop.Recorded(record).Trim()).LocalPath;
		string page = File.ReadAllText(shown);
		Assert.Contains("Ada Lovelace", page);
		Assert.Contains("registerproductfax.html", page);
		Assert.Contains("Q7RT-88KD-M2ZX-0100", File.ReadAllText(Path.Combine(Path.GetDirectoryName(shown), "registerproductemail.html")));
	}

	[Theory]
	[InlineData("Lovelace", "", "Lovelace")]
	[InlineData(" Augusta Ada  King ", "Augusta Ada ", "King")]
	public void NameSplitTakesTheLastWordAsLastName(string name, string first, string last)
	{
		string f = null, l = null;
		Module1.NameSplit(name, ref f, ref l);
		Assert.Equal((first, last), (f, l));
	}
}
