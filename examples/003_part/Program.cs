// Loads 003_part (its start runs), builds an ActivateCheck from its command line and runs
// the activation check and run, codes, stored state, licence helpers and pages on it:
//   product level version name company email serial activationCode featureName
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

unsafe class Program
{
	static byte* NewString(string text)
	{
		byte* s = (byte*)Marshal.AllocHGlobal(24);
		Module1.NativeStringInit(s, 1);
		byte[] chars = Encoding.ASCII.GetBytes(text);
		fixed (byte* p = chars)
			Module1.NativeStringAssign(s, p, (uint)chars.Length, 1);
		return s;
	}

	// Answers the next message box as its user would, and prints what it told them.
	static void AnswerMessageBox()
	{
		Timer timer = new Timer { Interval = 300 };
		timer.Tick += (sender, e) =>
		{
			foreach (Form form in Application.OpenForms)
			{
				foreach (Control control in form.Controls)
				{
					if (form.Visible && control is Button)
					{
						timer.Stop();
						FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
						Console.WriteLine($"   the user was told: \"{form.Text}\": {text?.GetValue(form)}".Replace("\n", " "));
						((Button)control).PerformClick();
						return;
					}
				}
			}
		};
		timer.Start();
	}

	static int Main(string[] args)
	{
		if (args.Length != 9)
		{
			Console.Error.WriteLine("usage: 003_part.Example product level version name company email serial activationCode featureName");
			return 2;
		}
		ProdCode prod = (ProdCode)Enum.Parse(typeof(ProdCode), args[0]);
		LevCode lev = (LevCode)Enum.Parse(typeof(LevCode), args[1]);
		OfficeVer ver = (OfficeVer)Enum.Parse(typeof(OfficeVer), args[2]);
		Environment.SetEnvironmentVariable("ACTIVATION_BROWSER", Environment.GetEnvironmentVariable("ACTIVATION_BROWSER") ?? "echo");
		Console.WriteLine($"Module initialized: {Module1.IsModuleInitialized()}, native state {Module1.__scrt_current_native_startup_state}, domains {Module1.domainCount}");

		// The ActivateCheck: the user's details (4 strings of 24 bytes), then the ProgInfo at 96:
		// its valid product/level list, product 12, level 16, version 20.
		byte* check = (byte*)Marshal.AllocHGlobal(128);
		foreach ((int offset, string text) in new[] { (0, args[4]), (24, args[3]), (48, args[6]), (72, args[5]) })
			Buffer.MemoryCopy(NewString(text), check + offset, 24, 24);
		int* valid = (int*)Marshal.AllocHGlobal(8);
		valid[0] = (int)prod;
		valid[1] = (int)lev;
		*(int**)(check + 96) = valid;
		*(int**)(check + 100) = *(int**)(check + 104) = valid + 2;
		*(int*)(check + 108) = (int)prod;
		*(int*)(check + 112) = (int)lev;
		*(int*)(check + 116) = (int)ver;
		ActivateCheck* activateCheck = (ActivateCheck*)check;

		Console.WriteLine($"Activation required: {Module1.IsActivationRequired(activateCheck, false, false)}, activated: {Module1.IsActivated(activateCheck, false)}, SKU {Module1.GetActivatedSKU(activateCheck, false)}, {Module1.GetProductCode(activateCheck)}/{Module1.GetLevelCode(activateCheck)}/{Module1.GetVersionCode(activateCheck)}, cached: {Module1.IsActivationCached((ProgInfo*)(check + 96), false)}");

		// The details stored, then activation both ways
		var key = Module1.GetWriteableRegistryBranch().CreateSubKey(Module1.CreateSecurityKeyString(prod, ver, lev));
		foreach ((string name, string value) in new[] { ("User Name", args[3]), ("Organization", args[4]), ("Email", args[5]), ("Serial Number", args[6]), ("Activation Code", args[7]) })
			key.SetValue(name, value);
		key.Close();
		Console.WriteLine("FNE activation of the stored details:");
		AnswerMessageBox();
		Console.WriteLine($"   returned {Module1.RunActivation(activateCheck)}");
		Module1.useLegacyActivation = true;
		Console.Write("Legacy activation: the offline page ");
		ActivationReturnValue legacy = Module1.RunActivation(activateCheck);
		System.Threading.Thread.Sleep(300);
		Console.WriteLine($"   returned {legacy}");
		Module1.useLegacyActivation = false;

		double version = Module1.VersionCodeToVersionDouble(ver);
		ProdCode skuProd;
		LevCode skuLev;
		SKUActivated sku = Module1.ProductAndLevelToSKU(prod, lev);
		Module1.SKUToProductAndLevel(sku, &skuProd, &skuLev);
		Console.WriteLine($"{ver} -> {version} -> {Module1.VersionDoubleToVersionCode(version)}; {prod}/{lev} -> {sku} -> {skuProd}/{skuLev}; family {Module1.ProductCodeToProductFamilyCode(prod)}; {prod}/{lev} validated by PROD_CHEMOFFICEPROF/LEV_STANDARD: {Module1.IsValidatedBy((ProgInfo*)(check + 96), ProdCode.PROD_CHEMOFFICEPROF, LevCode.LEV_STANDARD)}");

		byte[] code = Encoding.ASCII.GetBytes(args[7]), encrypted = new byte[code.Length];
		fixed (byte* input = code, output = encrypted)
			Module1.ActCodeEncrypt(input, output, code.Length);
		Console.WriteLine($"Registry branch {Module1.GetWriteableRegistryBranch().Name}, call-home time {Module1.GetFNECallHomeTime(ver)}, launch count {Module1.GetLaunchCountValue(prod, lev, ver)}, cache set {Module1.BAIsCacheSet()}, timebomb status {Module1.GetTimebombStatusFromActCode((std.NarrowString*)NewString(args[7]))}, code encrypted {BitConverter.ToString(encrypted)}");

		FNEActivationHelperWin* helper = Module1.FNEActivationHelperWinConstruct((FNEActivationHelperWin*)Marshal.AllocHGlobal(116));
		FNEActivationHelperBase* helperBase = (FNEActivationHelperBase*)helper;
		int rv = Module1.FeatureNameToProductAndLevel((std.NarrowString*)NewString(args[8]), &skuProd, &skuLev);
		Console.WriteLine($"Licences activated {Module1.GetActivatedLicenseCount(helperBase)}, available {Module1.GetAvailableLicenseCount(helperBase)}; feature {args[8]} -> {skuProd}/{skuLev} ({rv}); feature activated: {Module1.IsFeatureActivated(helperBase, (std.LicenseVector*)((byte*)helper + 4), (std.NarrowString*)NewString(args[8]))}");
		Console.Write("Help file: ");
		Module1.ShowHelpFile(helper, (std.NarrowString*)NewString(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "activationhelp.html")));
		System.Threading.Thread.Sleep(300);
		Module1.FNEActivationHelperWinDestroy(helper);

		var response = new Dictionary<string, string>();
		Module1.ExtractTagValue(response, "Status", "<Status> refused </Status>");
		string first = null, last = null;
		Module1.NameSplit(args[3], ref first, ref last);
		Console.WriteLine($"Tag Status: {response["Status"]}; name split \"{first}\" \"{last}\"; \"{args[5]}\" has '@' at {Module1.StringFind((std.NarrowString*)NewString(args[5]), (sbyte)'@', 0)}");
		return 0;
	}
}
