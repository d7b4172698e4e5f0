// Stand-in for ChemOffice's CambridgeSoft.ChemOffice.DriverShared library (the host's, not to be
// had here): the driver and property interfaces that the host calls and TPropertyDriver, the base
// that runs a driver's compute flow; only the members that the Huckel driver and its host call.
using System;
using System.Collections.Generic;
using CambridgeSoft.ChemOffice.COEA;

namespace CambridgeSoft.ChemOffice.DriverShared
{
	public enum PropertyClass { kGeom, MOLECULAR }

	public enum PropertyNumeric { kAny }

	public interface IParameters { }

	public class Parameters : IParameters { }

	// Where the host takes a driver's messages; the Huckel driver hands it on unread.
	public class Messager { }

	public interface IProperty
	{
		PropertyClass Class { get; }
		string Unit { get; }
		IParameters Parameters { get; }
		string Name { get; }
		string HelpString { get; }
		PropertyNumeric Numeric { get; }
		object ComputeValue(IAppAgent appAgent);
	}

	public interface IProperties
	{
		int Count { get; }
		IProperty this[int index] { get; }
	}

	public class PropertyList : List<IProperty>, IProperties { }

	public interface IDriver
	{
		string Name { get; }
		string HelpString { get; }
		void About();
		void About(IAppAgent a);
		IProperties Properties();
		string Commands();
		void UpdateCommand(IAppAgent a, string c, ref bool enabled, ref bool bVisible);
		bool OnComputePrepare(string c, IAppAgent a, Messager m);
		bool OnCompute();
		bool OnComputeResults(ref CEXML results);
		bool OnComputeStop();
		bool CanCompute { get; }
	}

	// A driver's commands are its properties' names; computing one asks its property for the
	// value of the host's current structure.
	public abstract class TPropertyDriver
	{
		protected PropertyList properties = new PropertyList();
		IProperty computing;
		IAppAgent agent;
		Messager messager;
		object value;

		string AboutText()
		{
			IDriver driver = (IDriver)this;
			return driver.Name + ": " + driver.HelpString;
		}

		public void About()
		{
			Console.WriteLine(AboutText());
		}

		public void About(IAppAgent a)
		{
			a.ShowMessage(AboutText());
		}

		public IProperties Properties()
		{
			return properties;
		}

		public string Commands()
		{
			return string.Join("\n", properties.ConvertAll(p => p.Name).ToArray());
		}

		IProperty Find(string command)
		{
			return properties.Find(p => p.Name == command);
		}

		public void UpdateCommand(IAppAgent a, string c, out bool enabled, out bool bVisible)
		{
			bVisible = Find(c) != null;
			enabled = bVisible && a != null && a.CurrentStructure() != null;
		}

		public bool OnComputePrepare(string c, IAppAgent a, Messager m)
		{
			computing = Find(c);
			agent = a;
			messager = m;
			value = null;
			return CanCompute;
		}

		public bool OnCompute()
		{
			if (!CanCompute)
			{
				return false;
			}
			value = computing.ComputeValue(agent);
			return value != null;
		}

		public bool OnComputeResults(out CEXML results)
		{
			results = null;
			if (value == null)
			{
				return false;
			}
			results = new CEXML();
			results.AddNode(computing.Name, value.ToString(), new Dictionary<string, string> { { "class", computing.Class.ToString() } });
			return true;
		}

		public bool OnComputeStop()
		{
			computing = null;
			agent = null;
			messager = null;
			value = null;
			return true;
		}

		public bool CanCompute
		{
			get { return computing != null && agent != null; }
		}

		public string GetStructure(IAppAgent a)
		{
			return a.CurrentStructure();
		}
	}
}

namespace CambridgeSoft.ChemOffice.DriverShared.KeyValueTableHelp
{
	public class XYZ
	{
		public double X { get; set; }
		public double Y { get; set; }
		public double Z { get; set; }

		public XYZ() { }

		public XYZ(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}
	}
}
