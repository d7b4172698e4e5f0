// A short host of the activation dialog: builds the user's and the program's records from its
// command line, shows the dialog, types into it the way a user would (a timer of the host's),
// and prints what came back; then runs 005's licence records, email
// request, stored state and pages on the same input.
//   name company email activationCode product level version
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FNEActivationDlg;

unsafe class Program
{
	static std.NarrowString* NewString(string text)
	{
		std.NarrowString* s = (std.NarrowString*)Marshal.AllocHGlobal(28);
		Module1.NativeStringInit(s, 1);
		IntPtr chars = Marshal.StringToHGlobalAnsi(text);
		Module1.ReplaceString(s, 0u, 0u, (sbyte*)chars, (uint)text.Length);
		return s;
	}

	static FNELicense* NewLicense(string name, string vendor)
	{
		byte* license = (byte*)Marshal.AllocHGlobal(96);
		for (int i = 0; i < 96; i++)
			license[i] = 0;
		Module1.StringAssign((std.NarrowString*)license, NewString(name));
		Module1.NativeStringInit(license + 28, 1);
		Module1.SetVendor((FNELicense*)license, NewString(vendor));
		return (FNELicense*)license;
	}

	static void Type(Form form, string control, string text)
	{
		form.Controls.Find(control, true)[0].Text = text;
		Application.DoEvents();
	}

	static bool Enabled(Form form, string control) => form.Controls.Find(control, true)[0].Enabled;

	[STAThread]
	static int Main(string[] args)
	{
		if (args.Length != 7)
		{
			Console.Error.WriteLine("usage: 005_FNEActivationDlg.Example name company email activationCode product level version");
			return 2;
		}
		ProdCode prod = (ProdCode)Enum.Parse(typeof(ProdCode), args[4]);
		LevCode lev = (LevCode)Enum.Parse(typeof(LevCode), args[5]);
		OfficeVer ver = (OfficeVer)Enum.Parse(typeof(OfficeVer), args[6]);
		if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ACTIVATION_BROWSER")))
			Environment.SetEnvironmentVariable("ACTIVATION_BROWSER", "echo");

		// The dialog, with the records of its caller
		byte* uinfo = (byte*)Marshal.AllocHGlobal(112);
		for (int offset = 0; offset < 112; offset += 28)
			Module1.NativeStringInit(uinfo + offset, 1);
		byte* pinfo = (byte*)Marshal.AllocHGlobal(32);
		*(int*)(pinfo + 12) = (int)prod;
		*(int*)(pinfo + 16) = (int)lev;
		*(int*)(pinfo + 20) = (int)ver;
		Dialog dialog = new Dialog();
		dialog.m_uinfo = (UserInfo*)uinfo;
		dialog.m_pinfo = (ProgInfo*)pinfo;
		Timer user = new Timer { Interval = 500 };
		user.Tick += (sender, e) =>
		{
			user.Stop();
			Console.WriteLine($"Window \"{dialog.Text}\" {dialog.Size.Width}x{dialog.Size.Height}, {dialog.Controls.Count} controls, Activate enabled: {Enabled(dialog, "buttonActivate")}");
			Type(dialog, "textBoxName", args[0]);
			Type(dialog, "textBoxCompany", args[1]);
			Type(dialog, "textBoxActivationCode", args[3].Substring(0, Math.Min(9, args[3].Length)));
			Console.WriteLine($"Name and a short code typed, Activate enabled: {Enabled(dialog, "buttonActivate")}");
			Type(dialog, "textBoxEmail", args[2]);
			Type(dialog, "textBoxActivationCode", args[3]);
			Console.WriteLine($"Email and code typed, Activate enabled: {Enabled(dialog, "buttonActivate")}");
			((Button)dialog.Controls.Find("buttonMoreOptions", true)[0]).PerformClick();
			Console.WriteLine($"More options: {dialog.Size.Width}x{dialog.Size.Height}, email method visible: {dialog.Controls.Find("radioButtonEmail", true)[0].Visible}");
			((RadioButton)dialog.Controls.Find("radioButtonEmail", true)[0]).Checked = true;
			if (Enabled(dialog, "buttonActivate"))
				((Button)dialog.Controls.Find("buttonActivate", true)[0]).PerformClick();
			else
			{
				Console.WriteLine("Activate stays disabled (the email or the code is not right), so Cancel");
				((Button)dialog.Controls.Find("buttonQuit", true)[0]).PerformClick();
			}
		};
		dialog.Shown += (sender, e) => user.Start();
		dialog.ShowDialog();
		Console.WriteLine($"m_return {dialog.m_return}, m_actcode {dialog.m_actcode}");
		Console.WriteLine($"m_uinfo: name {Module1.GetString((std.NarrowString*)(uinfo + 28))}, company {Module1.GetString((std.NarrowString*)uinfo)}, email {Module1.GetString((std.NarrowString*)(uinfo + 84))}");

		// Licence records
		std.LicenseVector* licenses = (std.LicenseVector*)Marshal.AllocHGlobal(16);
		*(int*)licenses = *(int*)((byte*)licenses + 4) = *(int*)((byte*)licenses + 8) = 0;
		FNELicense* feature = NewLicense("co_professional", "GalleVan");
		Module1.PushBackLicense(licenses, feature);
		Module1.PushBackLicense(licenses, NewLicense("cd_prime", "GalleVan"));
		bool expired = true;
		Module1.SetExpired(feature, &expired);
		Module1.PushBackLicense(licenses, feature);
		std.LicenseVector* copy = (std.LicenseVector*)Marshal.AllocHGlobal(16);
		*(int*)copy = *(int*)((byte*)copy + 4) = *(int*)((byte*)copy + 8) = 0;
		Module1.AssignLicenses(copy, licenses);
		Console.WriteLine($"Licences {Module1.LicenseCount(licenses)}, copied {Module1.LicenseCount(copy)}, first equals last: {Module1.LicenseEquals(Module1.GetLicenseAt(copy, 0), Module1.GetLicenseAt(copy, 2))}, expired flags {*((byte*)Module1.GetLicenseAt(copy, 0) + 56)}, {*((byte*)Module1.GetLicenseAt(copy, 2) + 56)}");
		ProdCode featureProd;
		LevCode featureLev;
		int rv = Module1.FeatureNameToProductAndLevel(NewString("co_professional"), &featureProd, &featureLev);
		Console.WriteLine($"Feature co_professional -> {featureProd}/{featureLev} ({rv}); activated: {Module1.ContainsFeature(licenses, NewString("co_professional"))}, cd_profe activated: {Module1.ContainsFeature(licenses, NewString("cd_professional"))}");

		// The email activation request
		Console.Write("Email request: ");
		Module1.ComposeEmail(null, NewString("activate@vendor.example"), NewString("Activation request"), NewString("Please activate " + args[3]), NewString(Path.Combine(Path.GetTempPath(), "request.bin")));
		System.Threading.Thread.Sleep(500);

		// Stored state and pages
		Console.WriteLine($"Writeable branch {Module1.GetWriteableRegistryBranch()?.Name}, launch count {Module1.GetLaunchCountValue(prod, lev, ver)}, nag time {Module1.GetNagTime(ver, false)}, call-home {Module1.GetNagTime(ver, true)}");
		Console.WriteLine($"Cache set {Module1.BAIsCacheSet()}, product cached {Module1.BACheckProductLicensed((ProgInfo*)pinfo, false)}, timebomb status of {args[3]}: {Module1.GetTimebombStatusFromActCode(NewString(args[3]))}");
		string first = "", last = "";
		Module1.NameSplit(args[0], ref first, ref last);
		byte[] code = System.Text.Encoding.ASCII.GetBytes(args[3]);
		byte[] encrypted = new byte[code.Length];
		fixed (byte* input = code, output = encrypted)
			Module1.ActCodeEncrypt(input, output, code.Length);
		Console.WriteLine($"Name split: \"{first}\" \"{last}\"; code encrypted: {BitConverter.ToString(encrypted)}");
		var response = new System.Collections.Generic.Dictionary<string, string>();
		Module1.ExtractTagValue(response, "Status", "<Response><Status> refused </Status></Response>");
		Console.WriteLine($"Tag Status: {response["Status"]}");
		Console.Write("Pages written, main page shown: ");
		Module1.CreateAndShowActivationHTMLPage("registerproduct.html", args[0], ver.ToString(), "", args[1], args[2], args[3]);
		System.Threading.Thread.Sleep(500);
		return 0;
	}
}
