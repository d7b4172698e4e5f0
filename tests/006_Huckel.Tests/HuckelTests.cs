using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using CambridgeSoft.ChemOffice.COEA;
using CambridgeSoft.ChemOffice.DriverShared;
using Xunit;

public class HuckelTests
{
	class Agent : IAppAgent
	{
		public string Structure;
		public string Shown;
		public string CurrentStructure() => Structure;
		public void ShowMessage(string text) => Shown = text;
	}

	const string H2 = "<CEXML><atom element=\"1\" x=\"0\" y=\"0\" z=\"0\"/><atom element=\"1\" x=\"0\" y=\"0\" z=\"0.74\"/></CEXML>";
	const string Water = "<CEXML><atom element=\"8\" x=\"0\" y=\"0\" z=\"0.1173\"/><atom element=\"1\" x=\"0\" y=\"0.7572\" z=\"-0.4692\"/><atom element=\"1\" x=\"0\" y=\"-0.7572\" z=\"-0.4692\"/></CEXML>";

	static double[] Values(string xml, string tag)
	{
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(xml);
		return doc.GetElementsByTagName(tag)[0].InnerText.Split(' ').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
	}

	static string Compute(string structure)
	{
		IDriver driver = new Huckel.Driver();
		return (string)driver.Properties()[0].ComputeValue(new Agent { Structure = structure });
	}

	[Fact]
	public void ComputesH2AndWater()
	{
		string h2 = Compute(H2);
		double[] energies = Values(h2, "energies");
		Assert.Equal(2, energies.Length);
		Assert.True(energies[0] < -13.6 && energies[1] > -13.6);
		Assert.Equal(new double[] { 2, 0 }, Values(h2, "occupations"));
		Assert.All(Values(h2, "charges"), q => Assert.Equal(0, q, 9));
		Assert.Equal(0.6364, Values(h2, "overlap")[1], 4);

		double[] charges = Values(Compute(Water), "charges");
		Assert.True(charges[0] < -0.5);
		Assert.Equal(charges[1], charges[2], 9);
		Assert.Equal(0, charges.Sum(), 9);
	}

	[Fact]
	public void DriverCommandsAndComputeFlow()
	{
		IDriver driver = new Huckel.Driver();
		Agent agent = new Agent { Structure = H2 };
		Assert.Equal("Huckel", driver.Name);
		Assert.Equal("Huckel", driver.Commands());
		driver.About(agent);
		Assert.Equal("Huckel: Northwind Huckel", agent.Shown);
		bool enabled = false, visible = false;
		driver.UpdateCommand(agent, "Huckel", ref enabled, ref visible);
		Assert.True(enabled && visible);
		driver.UpdateCommand(new Agent(), "Huckel", ref enabled, ref visible);
		Assert.False(enabled);

		Assert.False(driver.CanCompute);
		Assert.True(driver.OnComputePrepare("Huckel", agent, new Messager()));
		Assert.True(driver.CanCompute);
		Assert.True(driver.OnCompute());
		CEXML results = null;
		Assert.True(driver.OnComputeResults(ref results));
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(results.Xml());
		Assert.Equal(Compute(H2), doc.GetElementsByTagName("Huckel")[0].InnerText);
		Assert.True(driver.OnComputeStop());
		Assert.False(driver.CanCompute);
		Assert.False(driver.OnComputePrepare("Unknown", agent, new Messager()));
	}

	static double Overlap(int n, int l, int m, double rr)
	{
		Huckel.LocOverlapRec rec = new Huckel.LocOverlapRec { ni = n, nj = n, li = l, lj = l, m = m, maxq = 2 * n, ski = 1.625, skj = 1.625, rr = rr };
		return Huckel.Huckel.LocalOverlap(rec);
	}

	[Theory]
	[InlineData(1, 0, 0)]
	[InlineData(2, 1, 1)]
	[InlineData(3, 2, 2)]
	public void OverlapOfAnOrbitalWithItselfIsOneAndFallsWithDistance(int n, int l, int m)
	{
		Assert.Equal(1, Overlap(n, l, m, 1e-3), 4);
		Assert.True(Overlap(n, l, m, 1.0) > Overlap(n, l, m, 2.0));
		Assert.True(Overlap(n, l, m, 2.0) > Overlap(n, l, m, 4.0));
		Assert.True(Overlap(n, l, m, 4.0) > 0);
	}

	[Fact]
	public void StructureWithoutParametersOrNotCexmlGivesNull()
	{
		Assert.Null(Compute("<CEXML><atom element=\"54\" x=\"0\" y=\"0\" z=\"0\"/></CEXML>"));
		Assert.Null(Compute("<CEXML><atom element=\"1\""));
	}
}
