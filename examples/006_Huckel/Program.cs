// The host's part for the Huckel driver: loads the driver, hands it the structure of the CEXML file
// named on the command line, lists its properties and commands, runs the compute flow and prints
// the result, then asks the "Huckel" property for its value directly.
using System;
using System.IO;
using System.Reflection;
using CambridgeSoft.ChemOffice.COEA;
using CambridgeSoft.ChemOffice.DriverShared;

class Host : IAppAgent
{
	readonly string structure;

	public Host(string structure)
	{
		this.structure = structure;
	}

	public string CurrentStructure()
	{
		return structure;
	}

	public void ShowMessage(string text)
	{
		Console.WriteLine("host message: " + text);
	}
}

class Program
{
	static int Main(string[] args)
	{
		if (args.Length != 1)
		{
			Console.Error.WriteLine("usage: 006_Huckel.Example structure.cexml");
			return 2;
		}
		Assembly plugin = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Huckel.dll"));
		IDriver driver = (IDriver)Activator.CreateInstance(plugin.GetType("Huckel.Driver"));
		Host host = new Host(File.ReadAllText(args[0]));
		driver.About(host);
		IProperties properties = driver.Properties();
		for (int i = 0; i < properties.Count; i++)
			Console.WriteLine($"property {properties[i].Name}: {properties[i].HelpString} ({properties[i].Class})");
		foreach (string command in driver.Commands().Split('\n'))
		{
			bool enabled = false, visible = false;
			driver.UpdateCommand(host, command, ref enabled, ref visible);
			Console.WriteLine($"command {command}: enabled {enabled}, visible {visible}");
		}
		bool prepared = driver.OnComputePrepare("Huckel", host, new Messager());
		bool computed = prepared && driver.OnCompute();
		CEXML results = null;
		bool got = computed && driver.OnComputeResults(ref results);
		Console.WriteLine($"prepare {prepared}, compute {computed}, results {got}");
		Console.WriteLine(got ? results.Xml() : "null");
		driver.OnComputeStop();
		object value = properties[0].ComputeValue(host);
		Console.WriteLine("ComputeValue: " + (value ?? "null"));
		return 0;
	}
}
