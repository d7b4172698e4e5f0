// Builds an ActivateCheck from its command line, prints the activated SKU and runs the codes,
// licences, stored state, pages, paths and model helpers of 001_part on its input:
//   product level version name email activationCode dosPath temperature elements licences
// elements: Z:meltingPoint:boilingPoint,... (degrees Celsius); licences: feature names, comma-separated.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

unsafe class Program
{
	static byte* Alloc(int bytes)
	{
		byte* block = (byte*)Marshal.AllocHGlobal(bytes);
		for (int i = 0; i < bytes; i++)
			block[i] = 0;
		return block;
	}

	// A std::string of this build (24 bytes).
	static byte* Str(byte* s, string text)
	{
		Module1.NativeStringInit(s, 1);
		byte[] chars = Encoding.ASCII.GetBytes(text + "\0");
		fixed (byte* p = chars)
			Module1.NativeStringAssign(s, p, (uint)text.Length, 1);
		return s;
	}

	static sbyte* CStr(string text) => (sbyte*)Marshal.StringToHGlobalAnsi(text);

	// An FNELicense (88 bytes): name, version, then its flags and date.
	static FNELicense* License(string name, string version)
	{
		byte* license = Alloc(88);
		Str(license, name);
		Str(license + 24, version);
		return (FNELicense*)license;
	}

	// The host's part of a tree insertion: a node (24 bytes) linked under its binary-search place.
	static void TreeInsert(byte* tree, byte* node, Func<IntPtr, IntPtr, bool> less)
	{
		byte* head = *(byte**)tree;
		byte* parent = head, at = *(byte**)(head + 4);
		bool left = true;
		while (at[13] == 0)
		{
			parent = at;
			left = less((IntPtr)node, (IntPtr)at);
			at = left ? *(byte**)at : *(byte**)(at + 8);
		}
		*(byte**)node = head;
		*(byte**)(node + 8) = head;
		*(byte**)(node + 4) = parent;
		node[12] = 0;
		node[13] = 0;
		if (parent == head)
			*(byte**)(head + 4) = node;
		else if (left)
			*(byte**)parent = node;
		else
			*(byte**)(parent + 8) = node;
		if (left && parent == *(byte**)head)
			*(byte**)head = node;
		if ((!left || parent == head) && parent == *(byte**)(head + 8))
			*(byte**)(head + 8) = node;
		(*(uint*)(tree + 4))++;
	}

	static int Main(string[] args)
	{
		if (args.Length != 10)
		{
			Console.Error.WriteLine("usage: 001_part.Example product level version name email activationCode dosPath temperature Z:melt:boil,... feature,...");
			return 2;
		}
		ProdCode prod = (ProdCode)Enum.Parse(typeof(ProdCode), args[0]);
		LevCode lev = (LevCode)Enum.Parse(typeof(LevCode), args[1]);
		OfficeVer ver = (OfficeVer)Enum.Parse(typeof(OfficeVer), args[2]);

		// The activated SKU of an ActivateCheck
		byte* check = Alloc(112);
		*(int*)(check + 96) = (int)prod;
		*(int*)(check + 100) = (int)lev;
		*(int*)(check + 104) = (int)ver;
		Console.WriteLine($"{Module1.GetProdCode((ActivateCheck*)check)}/{Module1.GetLevCode((ActivateCheck*)check)}: activated SKU {Module1.CheckWhichSKU((ActivateCheck*)check, false)}");

		// Codes
		double verNumber = Module1.VersionCodeToVersionDouble(ver);
		Console.WriteLine($"Version {ver} = {verNumber} -> {Module1.VersionDoubleToVersionCode(verNumber)}, family {Module1.ProductCodeToProductFamilyCode(prod)}, SKU of {prod}/{lev} {Module1.ProductAndLevelToSKU(prod, lev)}, validated by version {verNumber + 1}: {Module1.IsValidatedBy(verNumber, verNumber + 1)}");

		// Licences
		byte* helper = Alloc(116);
		Module1.ConstructActivationHelper((FNEActivationHelperBase*)helper);
		byte* licenses = Alloc(12);
		Module1.ConstructLicenseVector((std.LicenseVector*)licenses);
		byte* skus = Alloc(12);
		Module1.InitSkuVector((std.SkuVector*)skus);
		byte* sku = Alloc(104);
		Str(sku + 16, "");
		Str(sku + 40, "");
		foreach (string feature in args[9].Split(','))
		{
			FNELicense* license = License(feature, "1.0");
			Module1.AddLicense((std.LicenseVector*)licenses, license);
			Module1.NativeLicenseCopy(sku + 16, (byte*)license, 24, 88, false);
			Module1.AddSkuLicense((std.SkuVector*)skus, (SKU_FNELicense*)sku);
			ProdCode p;
			LevCode l;
			int family = Module1.GetProductAndLevelFromFeature((std.StdString*)license, &p, &l);
			Console.WriteLine($"Feature {feature}: {(family != 0 ? p + "/" + l : "no product")}, in the list: {Module1.IsFeatureActivated((FNEActivationHelperBase*)helper, (std.LicenseVector*)licenses, (std.StdString*)license)}, activated by the licence service: {Module1.IsLicenseActivated((FNEActivationHelperBase*)helper, license)}");
		}
		var names = new List<string>();
		std.LicenseConstIterator* it = (std.LicenseConstIterator*)Alloc(4), end = (std.LicenseConstIterator*)Alloc(4);
		Module1.GetLicenseVectorBegin((std.LicenseVector*)licenses, it);
		Module1.GetLicenseVectorEnd((std.LicenseVector*)licenses, end);
		for (; Module1.LicenseIteratorNotEqual(it, end); Module1.LicenseIteratorIncrement(it))
			names.Add(Module1.GetString(Module1.GetLicenseName(Module1.LicenseIteratorDereference(it))));
		int skuCount = 0;
		std.SkuIterator* first = (std.SkuIterator*)Alloc(4), last = (std.SkuIterator*)Alloc(4);
		Module1.GetSkuVectorBegin((std.SkuVector*)skus, first);
		Module1.GetSkuVectorEnd((std.SkuVector*)skus, last);
		for (; Module1.SkuIteratorNotEqual((std.SkuConstIterator*)first, (std.SkuConstIterator*)last); Module1.SkuIteratorIncrement((std.SkuConstIterator*)first))
			skuCount++;
		Console.WriteLine($"Licence vector: {Module1.LicenseVectorSize((std.LicenseVector*)licenses)} of capacity {Module1.LicenseVectorCapacity((std.LicenseVector*)licenses)}: {string.Join(", ", names)}; SKU licences {skuCount}");
		Module1.ClearSkuLicenses((std.SkuVector*)skus);
		Console.WriteLine($"The FNE helper: {Module1.GetActivatedLicenseCount((FNEActivationHelperBase*)helper)} activated, {Module1.GetAppliedLicenseCount((FNEActivationHelperBase*)helper)} applied, current licence \"{Module1.GetString(Module1.GetLicenseName(Module1.GetCurrentLicense((FNEActivationHelperBase*)helper)))}\"");
		byte* entry = Alloc(168), other = Alloc(168);
		for (int offset = 0; offset < 144; offset += 24)
		{
			Str(entry + offset, "");
			Str(other + offset, "");
		}
		Str(entry + 48, args[3]);
		Str(entry + 120, args[4]);
		Module1.SetActivationCode((ActivationRegEntry*)entry, (std.StdString*)Str(Alloc(24), args[5]));
		Module1.SetNagTime((ActivationRegEntry*)entry, DateTime.Now.Ticks);
		Module1.ActivationRegEntryAssign((ActivationRegEntry*)other, (ActivationRegEntry*)entry);
		bool equal = Module1.ActivationRegEntryEquals((ActivationRegEntry*)other, (ActivationRegEntry*)entry);
		Module1.SetNagState((ActivationRegEntry*)other, false, true, 0);
		Console.WriteLine($"ActivationRegEntry copied: {Module1.GetString((std.NarrowString*)(other + 48))} <{Module1.GetString((std.NarrowString*)(other + 120))}> code {Module1.GetString((std.NarrowString*)(other + 24))}, equal {equal}, after a nag state change {Module1.ActivationRegEntryEquals((ActivationRegEntry*)other, (ActivationRegEntry*)entry)}");

		// The user's name as a wide string (grown past its room in place) and a narrow one with a part replaced
		byte* wide = Alloc(24);
		Module1.WideStringInitEmpty((std.WideString*)wide);
		fixed (char* name = args[3])
			Module1.WideStringAssign((std.WideString*)wide, name);
		foreach (char c in " (user)")
			Module1.WideStringAppend((std.WideString*)wide, c);
		byte* narrow = Str(Alloc(24), args[3]);
		Module1.ReplaceString((std.StdString*)narrow, 0, (uint)args[3].IndexOf(' ') + 1, CStr("Name: "));
		Module1.ReplaceString((std.StdString*)narrow, 0, 0, CStr("The user's full name as registered: "));
		Console.WriteLine($"Strings: \"{Module1.wGetString((std.WideString*)wide)}\" ({*(int*)(wide + 16)} characters), \"{Module1.GetString((std.StdString*)narrow)}\"");

		// Stored state
		RegistryKey branch = Module1.GetWriteableRegistryBranch();
		Console.WriteLine($"Registry branch {branch?.Name}, nag time before any: {Module1.GetNagTime(ver, false)}");
		using (RegistryKey nag = branch.CreateSubKey(Module1.CreateSecurityKeyString(ProdCode.ChemUnknown, ver, LevCode.Ent)))
			nag.SetValue("RegistrationNag", DateTime.Now.AddDays(-3).Ticks, RegistryValueKind.QWord);
		long nagTime = Module1.GetNagTime(ver, false);
		using (RegistryKey key = branch.CreateSubKey(Module1.CreateSecurityKeyString(prod, ver, lev)))
			key.SetValue("Launch Count", (long)Module1.DecryptLaunchCount(7, prod, lev, ver), RegistryValueKind.QWord);
		Console.WriteLine($"Nag time {new DateTime(nagTime):yyyy-MM-dd}, time to nag again: {Module1.TimeToNagAgain(nagTime)}, launch count {Module1.GetLaunchCountValue(prod, lev, ver)}");
		byte* prog = Alloc(12);
		*(int*)prog = (int)prod;
		*(int*)(prog + 4) = (int)lev;
		*(int*)(prog + 8) = (int)ver;
		Module1.BAResetCache();
		Console.WriteLine($"Cache set: {Module1.BAIsCacheSet()}, activation cached: {Module1.IsActivationCached((ProgInfo*)prog, false)}");
		byte[] code = Encoding.ASCII.GetBytes(args[5]);
		byte[] encrypted = new byte[code.Length];
		fixed (byte* input = code)
		fixed (byte* output = encrypted)
			Module1.ActCodeEncrypt(input, output, code.Length);
		long timebomb = Module1.TimebombFromActCode(args[5]);
		Console.WriteLine($"{args[5]} encrypted {BitConverter.ToString(encrypted)}; timebomb {(timebomb == 0 ? "none" : DateTimeOffset.FromUnixTimeSeconds(timebomb).ToString("yyyy-MM-dd"))}, status {Module1.GetTimebombStatusFromActCode((std.StdString*)Str(Alloc(24), args[5]))}");

		// Offline pages, tags, the message box and the name (the desktop's page opener prints the page)
		Environment.SetEnvironmentVariable("ACTIVATION_BROWSER", Environment.GetEnvironmentVariable("ACTIVATION_BROWSER") ?? "echo");
		Module1.CreateAndShowActivationHTMLPage("registerproduct.html", args[3], verNumber.ToString(CultureInfo.InvariantCulture), "", "", args[4], args[5]);
		var response = new Dictionary<string, string>();
		string reply = $"<reply><name> {args[3]} </name><code>{args[5]}</code></reply>";
		Module1.FillIfPresent(response, "name", reply);
		Module1.FillIfPresent(response, "code", reply);
		Module1.FillIfPresent(response, "serial", reply);
		string firstName = null, lastName = null;
		Module1.NameSplit(args[3], ref firstName, ref lastName);
		Console.WriteLine($"Pages written to {Path.Combine(Path.GetTempPath(), "GalleVanActivation")}; tags found: {string.Join(", ", response)}; name split: \"{firstName}\" \"{lastName}\"");
		Timer timer = new Timer { Interval = 300 };
		timer.Tick += (sender, e) =>
		{
			foreach (Form form in Application.OpenForms)
				foreach (Control control in form.Controls)
					if (form.Visible && control is Button)
					{
						timer.Stop();
						((Button)control).PerformClick();
						return;
					}
		};
		timer.Start();
		Console.WriteLine($"Message box answered: {Module1.ccShowMessageBox("Activate " + prod + "?", "Activation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)}");

		// Paths
		byte* path = Alloc(1032);
		Module1.InitializeDosPath((DosPath*)path, CStr(args[6]), DosPath.DefaultBehaviorType.DEFAULT_BEHAVIOR);
		Console.WriteLine($"{new string(Module1.GetFullPath((DosPath*)path))}: drive \"{new string(Module1.GetDrive((DosPath*)path))}\" (index {Module1.GetDriveLetterIndex((DosPath*)path)}), folder \"{new string(Module1.GetDir((DosPath*)path))}\", base \"{new string(Module1.GetBase((DosPath*)path))}\", extension \"{new string(Module1.GetExt((DosPath*)path))}\"");
		byte* filename = Alloc(1036);
		Module1.CopyDosPath((DosPath*)(filename + 4), (DosPath*)path);
		Module1.SetExt((DosPath*)(filename + 4), CStr(".cdx"));
		Module1.SetBase((DosPath*)(filename + 4), CStr(new string(Module1.GetBase((DosPath*)path)) + "-copy"));
		string renamed = new string(Module1.GetFullPath((DosPath*)(filename + 4)));
		Module1.ClearFilename((Filename*)filename);
		Console.WriteLine($"With base and extension set: {renamed}; cleared: \"{new string(Module1.GetFullPath((DosPath*)(filename + 4)))}\", base empty {Module1.isBaseEmpty((DosPath*)(filename + 4))}");

		// The periodic table: classification and state at the temperature
		float temperature = float.Parse(args[7], CultureInfo.InvariantCulture);
		string[] elements = args[8].Split(',');
		int top = 0;
		foreach (string e in elements)
			top = Math.Max(top, int.Parse(e.Split(':')[0]));
		byte* table = Alloc(40);
		byte* cells = Alloc((top + 1) * 448);
		*(byte**)(table + 4) = cells;
		*(byte**)(table + 8) = *(byte**)(table + 12) = cells + (top + 1) * 448;
		foreach (string e in elements)
		{
			string[] parts = e.Split(':');
			byte* cell = cells + int.Parse(parts[0]) * 448;
			*(double*)(cell + 200) = double.Parse(parts[1], CultureInfo.InvariantCulture);
			*(double*)(cell + 248) = double.Parse(parts[2], CultureInfo.InvariantCulture);
		}
		cs.csPeriodicTable* ptab = (cs.csPeriodicTable*)table;
		foreach (string e in elements)
		{
			int z = int.Parse(e.Split(':')[0]);
			var kinds = new List<string>();
			if (Module1.IsMetal(z)) kinds.Add("metal");
			if (Module1.IsTransitionMetal(z)) kinds.Add("transition");
			if (Module1.IsLanthanide(z)) kinds.Add("lanthanide");
			if (Module1.IsActinide(z)) kinds.Add("actinide");
			if (Module1.IsAlkaliMetal(z)) kinds.Add("alkali");
			if (Module1.IsAlkalineEarthMetal(z)) kinds.Add("alkaline earth");
			if (Module1.IsMainGroupElement(z)) kinds.Add("main group");
			if (Module1.IsHalogen(z)) kinds.Add("halogen");
			if (Module1.IsNobleGas(z)) kinds.Add("noble gas");
			if (Module1.IsOrganicElement(z)) kinds.Add("organic");
			Console.WriteLine($"Element {z}: {string.Join(", ", kinds)}; period index {Module1.GetPeriodIndex(z)}; at {temperature} C {Module1.GetElementState(ptab, z, temperature)}");
		}
		Console.WriteLine($"Periodic table of {Module1.GetElementCount(ptab)} elements, element {top + 1} valid: {Module1.IsValidElement(ptab, top + 1)}, equal to itself: {!Module1.PeriodicTableNotEqual(ptab, ptab)}");

		// A CDX object with its attributes and a child
		byte* cdx = Alloc(24), child = Alloc(24), attributes = Alloc(8);
		*(byte**)attributes = Module1.TreeBuyHeadNode(24u);
		foreach (ushort tag in new ushort[] { 0x0200, 0x0100, 0x0300 })
		{
			byte* node = Alloc(24);
			*(ushort*)(node + 16) = tag;
			TreeInsert(attributes, node, (a, b) => *(ushort*)((byte*)a + 16) < *(ushort*)((byte*)b + 16));
		}
		*(byte**)(cdx + 16) = attributes;
		*(byte**)(child + 20) = cdx;
		Module1.SetCDXObjectId((CDXObject*)cdx, 1001);
		Module1.SetCDXObjectId((CDXObject*)child, 1002);
		Console.WriteLine($"CDX object {Module1.GetCDXObjectId((CDXObject*)cdx)}: attribute 0x0100 {Module1.HasCDXObjectAttribute((CDXObject*)cdx, (CDXDatumID)0x0100)}, 0x0400 {Module1.HasCDXObjectAttribute((CDXObject*)cdx, (CDXDatumID)0x0400)}; child {Module1.GetCDXObjectId((CDXObject*)child)} of {Module1.GetCDXObjectId(Module1.GetCDXObjectParent((CDXObject*)child))}, child without attributes has 0x0100: {Module1.HasCDXObjectAttribute((CDXObject*)child, (CDXDatumID)0x0100)}");

		// A color table
		byte* colors = Alloc(12);
		ushort* color = stackalloc ushort[3];
		var indices = new List<int>();
		foreach (ushort[] rgb in new[] { new ushort[] { 0, 0, 0 }, new ushort[] { 65535, 65535, 65535 }, new ushort[] { 65535, 0, 0 }, new ushort[] { 0, 0, 0 }, new ushort[] { 0, 0, 65535 }, new ushort[] { 65535, 0, 0 } })
		{
			color[0] = rgb[0]; color[1] = rgb[1]; color[2] = rgb[2];
			indices.Add(Module1.ColorTableFindOrAdd((CDXColorTable*)colors, (CDXColor*)color));
		}
		color[0] = 60000; color[1] = 1000; color[2] = 2000;
		byte* copy = Alloc(12);
		Module1.AssignColorTable((CDXColorTable*)copy, (CDXColorTable*)colors);
		Console.WriteLine($"Color table: find-or-add gave {string.Join(" ", indices)}, {Module1.ColorTableNumColors((CDXColorTable*)colors)} colors, nearest to dark red {Module1.ColorTableFindColor((CDXColorTable*)colors, (CDXColor*)color, true, false)}, exact {Module1.ColorTableFindColor((CDXColorTable*)colors, (CDXColor*)color, false, false)}, copy holds {Module1.ColorTableNumColors((CDXColorTable*)copy)}, appended at {Module1.ColorTableAddColor((CDXColorTable*)copy, (CDXColor*)color)}");
		Module1.DestroyColorTable((CDXColorTable*)colors);
		Module1.DestroyColorTable((CDXColorTable*)copy);

		// Display properties
		byte* display = Alloc(48);
		Module1.SetModelDisplayMode((ModelDisplayProperties*)display, (ModelDisplayMode)3);
		Module1.SetModelDisplayOption((ModelDisplayProperties*)display, (ModelDisplayOption)2);
		Console.WriteLine($"Display properties: mode {display[41]}, option {display[42]}, changed {display[40] != 0}");

		// An orbital surface with a density cube per orbital
		byte* orbital = Alloc(260);
		*(int*)(orbital + 232) = *(int*)(orbital + 236) = 1;
		*(double*)(orbital + 88) = 0.05;
		int cubeCount = elements.Length;
		byte* cubes = Alloc(cubeCount * 216);
		*(byte**)(orbital + 248) = cubes;
		*(byte**)(orbital + 252) = *(byte**)(orbital + 256) = cubes + cubeCount * 216;
		for (int i = 0; i < cubeCount; i++)
		{
			byte** grid = (byte**)(cubes + i * 216 + 20);
			grid[0] = (byte*)Module1.AllocateElements(64u, 4u, true);
			grid[1] = grid[2] = grid[0] + 256;
		}
		Console.WriteLine($"Orbital surface: ready {Module1.fgc((OrbitalSurface*)orbital)}, {Module1.GetOrbitalDensityCubeCount((OrbitalSurface*)orbital)} density cubes, cube {cubeCount - 1} found {Module1.GetOrbitalDensityCube((OrbitalSurface*)orbital, cubeCount - 1) != null}, cube {cubeCount} found {Module1.GetOrbitalDensityCube((OrbitalSurface*)orbital, cubeCount) != null}; isovalue {Module1.ffu((IChem3DSurface*)orbital)}, resolution {Module1.ffv((IChem3DSurface*)orbital)}");
		for (int i = 0; i < cubeCount; i++)
			Module1.DestroySurfaceDensityCube((SurfaceDensityCube*)Module1.GetOrbitalDensityCube((OrbitalSurface*)orbital, i));
		Console.WriteLine($"Density cubes emptied: {*(int*)(cubes + 20) == 0}");

		// A NameValueCollection of the licence names, looked up by name, and ValType
		string[] features = args[9].Split(',');
		byte* collection = Alloc(16);
		byte* entries = Alloc(features.Length * 28);
		*(byte**)(collection + 4) = entries;
		*(byte**)(collection + 8) = *(byte**)(collection + 12) = entries + features.Length * 28;
		for (int i = 0; i < features.Length; i++)
			Str(entries + i * 28, features[i]);
		Console.WriteLine($"NameValueCollection: {features[features.Length - 1]} at {Module1.NameValueCollectionIndexOf((NameValueCollection*)collection, (std.StdString*)Str(Alloc(24), features[features.Length - 1]))}, missing at {Module1.NameValueCollectionIndexOf((NameValueCollection*)collection, (std.StdString*)Str(Alloc(24), "missing"))}; ValType of 1.5 {Module1.GetValType(1.5)} (numeric {Module1.IsNumericValType(Module1.GetValType(1.5))}), of true {Module1.GetValType(true)} (numeric {Module1.IsNumericValType(Module1.GetValType(true))})");

		// Model-object containers: a vector grown, a map keyed by Atom* and a list
		byte* vector = Alloc(12);
		for (int i = 0; i < elements.Length; i++)
		{
			uint size = (uint)((*(byte**)(vector + 4) - *(byte**)vector) / 4);
			if (!Module1.PointerVectorHasUnusedCapacity((std.zz*)vector))
			{
				uint capacity = Module1.PointerVectorCalculateGrowth((std.zz*)vector, size + 1);
				pe** grown = Module1.AllocatePointers(null, capacity);
				Module1.MovePointerRange((std.zz*)vector, *(pe***)vector, *(pe***)(vector + 4), grown);
				Module1.ChangePointerArray((std.zz*)vector, grown, size, capacity);
			}
			*(*(pe***)(vector + 4)) = (pe*)(cells + int.Parse(elements[i].Split(':')[0]) * 448);
			*(pe***)(vector + 4) += 1;
		}
		Console.WriteLine($"Vector of model objects: {(*(byte**)(vector + 4) - *(byte**)vector) / 4} held, capacity {Module1.PointerVectorCapacity((std.zz*)vector)}");
		Module1.ChangePointerArray((std.zz*)vector, null, 0, 0);

		byte* map = Alloc(8);
		Module1.ConstructAtomMap((AtomMap*)map);
		byte** atoms = (byte**)Alloc(elements.Length * 4);
		for (int i = 0; i < elements.Length; i++)
		{
			atoms[i] = Alloc(16);
			byte* node = Alloc(24);
			*(byte**)(node + 16) = atoms[i];
			*(int*)(node + 20) = int.Parse(elements[i].Split(':')[0]);
			TreeInsert(map, node, (a, b) => *(uint*)((byte*)a + 16) < *(uint*)((byte*)b + 16));
		}
		std.gc* found = (std.gc*)Alloc(4);
		Module1.AtomMapLowerBound((std.AtomTree*)map, found, (Atom**)&atoms[elements.Length - 1]);
		byte* range = stackalloc byte[8];
		Module1.AtomMapEqualRange((std.AtomTree*)map, (std.AtomMapIteratorPair*)range, (Atom**)&atoms[0]);
		Console.WriteLine($"Map of atoms: {Module1.AtomMapSize((std.AtomTree*)map)} held, atom {elements.Length - 1} -> element {*(int*)(*(byte**)found + 20)}, equal range of atom 0 holds {(*(byte**)range != *(byte**)(range + 4) ? 1 : 0)}");
		Module1.AtomMapEraseSubtree((std.AtomTree*)map, *Module1.AtomMapRoot((std.AtomTree*)map));
		*(byte**)(*(byte**)map + 4) = *(byte**)map;
		*(uint*)(map + 4) = 0;
		Console.WriteLine($"Map emptied: {Module1.AtomMapSize((std.AtomTree*)map)} held");

		byte* list = Alloc(8);
		Module1.ConstructTreeHead((std.adt*)list);
		byte* head = *(byte**)list;
		foreach (string e in elements)
		{
			byte* node = Alloc(24);
			*(int*)(node + 8) = int.Parse(e.Split(':')[0]);
			byte* tail = *(byte**)(head + 4);
			*(byte**)node = head;
			*(byte**)(node + 4) = tail;
			*(byte**)tail = node;
			*(byte**)(head + 4) = node;
			(*(uint*)(list + 4))++;
		}
		var held = new List<int>();
		for (byte* node = *(byte**)head; node != head; node = *(byte**)node)
			held.Add(*(int*)(node + 8));
		Module1.fbs((std.lf*)list);
		Console.WriteLine($"List of model objects: {string.Join(" ", held)}; emptied: head {(*(byte**)list == null ? "released" : "kept")}, {*(uint*)(list + 4)} held");
		return 0;
	}
}
