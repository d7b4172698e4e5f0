// Runs 002_part's codes, licence and SKU vectors, critical sections and stored state on the input
// of its command line:
//   version  parent product:level  valid product:level,...  activation code  licence name...
using System;
using System.Runtime.InteropServices;
using System.Threading;

unsafe class Program
{
	static (ProdCode, LevCode) ProductAndLevel(string text)
	{
		string[] parts = text.Split(':');
		return ((ProdCode)Enum.Parse(typeof(ProdCode), parts[0]), (LevCode)Enum.Parse(typeof(LevCode), parts[1]));
	}

	static std.NarrowString* NewString(string text)
	{
		std.NarrowString* s = Module1.StringInit((std.NarrowString*)Marshal.AllocHGlobal(24));
		return Module1.StringAssign(s, (sbyte*)Marshal.StringToHGlobalAnsi(text), (uint)text.Length);
	}

	static string Text(std.NarrowString* s) => new string(Module1.StringData(s), 0, *(int*)((byte*)s + 16));

	static int Main(string[] args)
	{
		if (args.Length < 4)
		{
			Console.Error.WriteLine("usage: 002_part.Example version parentProduct:level validProduct:level,... activationCode [licence ...]");
			return 2;
		}
		double version = double.Parse(args[0], System.Globalization.CultureInfo.InvariantCulture);
		(ProdCode parentProd, LevCode parentLev) = ProductAndLevel(args[1]);
		string[] valid = args[2].Split(',');

		// Codes, IsValidatedBy and SelectMBrowserEntry over a ProgInfo
		OfficeVer ver = Module1.VersionDoubleToVersionCode(version);
		Console.WriteLine($"Version {version} -> {ver} -> {Module1.VersionCodeToVersionDouble(ver)}");
		SKUActivated sku = Module1.ProductAndLevelToSKU(parentProd, parentLev);
		ProdCode skuProd;
		LevCode skuLev;
		Module1.SKUToProductAndLevel(sku, &skuProd, &skuLev);
		Console.WriteLine($"{parentProd}/{parentLev} -> SKU {sku} -> {skuProd}/{skuLev}; family {Module1.ProductCodeToProductFamilyCode(parentProd)}");
		byte* pi = (byte*)Marshal.AllocHGlobal(32);
		int* list = (int*)Marshal.AllocHGlobal(8 * valid.Length);
		for (int n = 0; n < valid.Length; n++)
		{
			(ProdCode prod, LevCode lev) = ProductAndLevel(valid[n]);
			list[2 * n] = (int)prod;
			list[2 * n + 1] = (int)lev;
		}
		*(int**)pi = list;
		*(int**)(pi + 4) = *(int**)(pi + 8) = list + 2 * valid.Length;
		*(int*)(pi + 12) = *(int*)(pi + 16) = *(int*)(pi + 28) = 0;
		*(int*)(pi + 20) = (int)ver;
		bool validated = Module1.IsValidatedBy((ProgInfo*)pi, parentProd, parentLev);
		Console.WriteLine($"Validated by {parentProd}/{parentLev}: {validated}, chosen {(ProdCode)(*(int*)(pi + 12))}/{(LevCode)(*(int*)(pi + 16))}");
		Console.WriteLine($"Version {version} validated by parent version {version}: {Module1.IsValidatedBy(version, version)}");
		Module1.SelectMBrowserEntry((ProgInfo*)pi);
		Console.WriteLine($"After SelectMBrowserEntry: {(ProdCode)(*(int*)(pi + 12))}/{(LevCode)(*(int*)(pi + 16))}");

		// Licence and SKU vectors filled, copied and counted
		int* licences = (int*)Marshal.AllocHGlobal(12);
		int* skus = (int*)Module1.InitSkuList((std.SkuList*)Marshal.AllocHGlobal(12));
		licences[0] = licences[1] = licences[2] = 0;
		byte* record = (byte*)Marshal.AllocHGlobal(104);
		Module1.StringInit((std.NarrowString*)(record + 16));
		Module1.StringInit((std.NarrowString*)(record + 40));
		for (int n = 4; n < args.Length; n++)
		{
			IntPtr name = Marshal.StringToHGlobalAnsi(args[n]);
			Module1.StringAssign((std.NarrowString*)(record + 16), (sbyte*)name, (uint)args[n].Length);
			Marshal.FreeHGlobal(name);
			*(int*)record = (int)sku;
			Module1.PushBackLicense((std.LicenseVector*)licences, (FNELicense*)(record + 16));
			Module1.PushBackSku((std.SkuList*)skus, (SKU_FNELicense*)record);
		}
		int* copy = (int*)Marshal.AllocHGlobal(12);
		Module1.CopyConstructLicenseVector((std.LicenseVector*)copy, (std.LicenseVector*)licences, default(std.ej));
		int count = Module1.LicenseDistance((FNELicense*)copy[0], (FNELicense*)copy[1]);
		Console.Write($"Licences {Module1.LicenseDistance((FNELicense*)licences[0], (FNELicense*)licences[1])} (capacity {Module1.LicenseCapacity((std.LicenseVector*)licences)}), copy {count}:");
		for (int n = 0; n < count; n++)
		{
			Console.Write(" " + Text((std.NarrowString*)Module1.AdvanceLicense((FNELicense*)copy[0], n)));
		}
		Console.WriteLine($"; SKU records {(skus[1] - skus[0]) / 104}");
		Module1.TidySkuList((std.SkuList*)skus);
		std.NarrowString* text = NewString(string.Join(" ", args, 4, args.Length - 4));
		std.NarrowString* needle = args.Length > 4 ? NewString(args[args.Length - 1]) : NewString("");
		Console.WriteLine($"\"{Text(needle)}\" found at {Module1.StringFind(text, needle, 0)} in \"{Text(text)}\"");

		// A critical section entered and left by two threads
		cs.CriticalSection* section = Module1.InitCriticalSection((cs.CriticalSection*)Marshal.AllocHGlobal(24));
		int counter = 0;
		ThreadStart work = () =>
		{
			for (int n = 0; n < 10000; n++)
			{
				cs.CriticalSectionLocker locker;
				Module1.InitCriticalSectionLocker(&locker, section);
				int seen = counter;
				Thread.Yield();
				counter = seen + 1;
				Module1.ReleaseCriticalSectionLocker(&locker);
			}
		};
		Thread one = new Thread(work), two = new Thread(work);
		one.Start();
		two.Start();
		one.Join();
		two.Join();
		Module1.DestroyCriticalSection(section);
		Console.WriteLine($"Two threads counted {counter} of 20000 inside the critical section");

		// Launch count, timebomb status and the activation cache
		*(int*)(pi + 12) = (int)parentProd;
		*(int*)(pi + 16) = (int)parentLev;
		Console.WriteLine($"Launch count of {parentProd}/{parentLev}/{ver}: {Module1.GetLaunchCountValue((ProgInfo*)pi)}");
		Console.WriteLine($"Timebomb status of {args[3]}: {Module1.GetTimebombStatusFromActCode(NewString(args[3]))} (0 none, 1 running, 2 expired)");
		Console.WriteLine($"Cache set: {Module1.BAIsCacheSet()}, matches: {Module1.BACheckProdsAgainstCache((ProgInfo*)pi, false)}");
		(Module1.cachedProd, Module1.cachedLev, Module1.cachedOfficeVer, Module1.cacheIsSet) = (parentProd, parentLev, ver, true);
		Console.WriteLine($"Cache set to {parentProd}/{parentLev}/{ver}: {Module1.BAIsCacheSet()}, matches: {Module1.BACheckProdsAgainstCache((ProgInfo*)pi, false)}");
		return 0;
	}
}
