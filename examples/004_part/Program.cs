// Loads 004_part (its start runs), builds an ActivateCheck from its command line and runs the
// activation check, the saved state, the records and the pages on it:
//   product level version name company email serial activationCode bits
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

unsafe class Program
{
	// A std::string of this build: the characters in place, or in a block once there are 16 or more.
	static void SetString(byte* s, string text)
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
	}

	static int Main(string[] args)
	{
		if (args.Length != 9)
		{
			Console.Error.WriteLine("usage: 004_part.Example product level version name company email serial activationCode bits");
			return 2;
		}
		ProdCode prod = (ProdCode)Enum.Parse(typeof(ProdCode), args[0]);
		LevCode lev = (LevCode)Enum.Parse(typeof(LevCode), args[1]);
		OfficeVer ver = (OfficeVer)Enum.Parse(typeof(OfficeVer), args[2]);

		// The start ran when the library loaded
		uint* facet = (uint*)Marshal.AllocHGlobal(8);
		facet[0] = 0;
		facet[1] = 1;
		Module1.RegisterFacet((std.locale.facet*)facet);
		Console.WriteLine($"Started: {Module1.IsStartupDone()}, native state {Module1.__native_startup_state}, domains {Module1.domainCount}, app-domain exit list room {Module1.__exit_list_size_app_domain}, facet registered: {Module1._Fac_head != null} (released when the domain unloads)");

		// The records
		byte* check = (byte*)Marshal.AllocHGlobal(136);
		SetString(check, args[4]);
		SetString(check + 28, args[3]);
		SetString(check + 56, args[6]);
		SetString(check + 84, args[5]);
		Module1.InitProgramInfo((ProgInfo*)(check + 112), prod, lev, ver, ver, 0, 1);
		byte* copy = (byte*)Marshal.AllocHGlobal(112);
		for (int offset = 0; offset < 112; offset += 28)
			SetString(copy + offset, "");
		Module1.CopyUserInfo((UserInfo*)copy, (UserInfo*)check);
		Console.WriteLine($"ProgInfo {Module1.GetProgramInfoProduct((ProgInfo*)(check + 112))}/{Module1.GetProgramInfoLevel((ProgInfo*)(check + 112))}/{Module1.GetProgramInfoVersion((ProgInfo*)(check + 112))}, UserInfo copied: {Module1.GetString((std.NarrowString*)(copy + 28))} <{Module1.GetString((std.NarrowString*)(copy + 84))}>");

		// The activation check
		Console.WriteLine($"Needs activation: {Module1.NeedsActivation((ActivateCheck*)check)}, should activate: {Module1.ShouldActivate((ActivateCheck*)check, false, false)}, after trying to activate: {Module1.ShouldActivate((ActivateCheck*)check, false, true)}, product {Module1.GetActivationProduct((ActivateCheck*)check)}, level {Module1.GetActivationLevel((ActivateCheck*)check)}");

		// Saving the details and reading the state back
		bool saved = Module1.SaveSecurityKeys(prod, lev, ver, args[7], (UserInfo*)check, true);
		using (var key = Module1.OpenSubkeyReadonly(Module1.CreateSecurityKeyString(prod, ver, lev)))
			Console.WriteLine($"Saved: {saved}; user {key.GetValue("User Name")}, code {key.GetValue("Activation Code")}; launch count {Module1.GetLaunchCountValue(prod, lev, ver)}; still needs activation: {Module1.NeedsActivation((ActivateCheck*)check)}");
		long nag;
		using (var nagKey = Module1.OpenSubkeyReadonly(Module1.CreateSecurityKeyString(ProdCode.ChemUnknown, ver, LevCode.Ent)))
			nag = Convert.ToInt64(nagKey.GetValue("RegistrationNag"));
		Console.WriteLine($"Nag time {new DateTime(nag):u}, time to nag again: {Module1.TimeToNagAgain(nag)}");

		// Pages, keywords, the bit queue and the code encryption
		Environment.SetEnvironmentVariable("ACTIVATION_BROWSER", Environment.GetEnvironmentVariable("ACTIVATION_BROWSER") ?? "echo");
		Console.Write("Main page: ");
		Module1.CreateAndShowActivationHTMLPage("registerproduct.html", args[3], args[2], args[6], args[4], args[5], args[7]);
		System.Threading.Thread.Sleep(300);
		var response = new Dictionary<string, string>();
		Module1.AddKeyword(response, "Serial", "<Serial>" + args[6] + "</Serial>");
		Console.WriteLine($"Keyword Serial: {response["Serial"]}");
		byte* queue = (byte*)Marshal.AllocHGlobal(32);
		Module1.InitBitQueue((BitQueue*)queue);
		foreach (char bit in args[8])
			Module1.PushBits((BitQueue*)queue, (byte)(bit - '0'), 1);
		StringBuilder popped = new StringBuilder();
		for (int n = 0; n < args[8].Length; n++)
			popped.Append(Module1.PopBit((BitQueue*)queue));
		Module1.DestroyBitQueue((BitQueue*)queue);
		byte[] code = Encoding.ASCII.GetBytes(args[7]), encrypted = new byte[code.Length];
		fixed (byte* input = code, output = encrypted)
			Module1.ActCodeEncrypt(input, output, code.Length);
		Console.WriteLine($"Bits pushed {args[8]}, popped {popped}; code encrypted {BitConverter.ToString(encrypted)}");
		return 0;
	}
}
