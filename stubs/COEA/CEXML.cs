// Stand-in for ChemOffice's CambridgeSoft.ChemOffice.COEA library (the host's, not to be had here):
// CEXML, the host's XML document, and IAppAgent, the host as a driver sees it; only the members
// that the Huckel driver and its host call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace CambridgeSoft.ChemOffice.COEA
{
	public class CEXML
	{
		readonly XmlDocument document = new XmlDocument();
		readonly bool valid;

		public CEXML()
		{
			document.AppendChild(document.CreateElement("CEXML"));
			valid = true;
		}

		public CEXML(string xml)
		{
			try
			{
				document.LoadXml(xml);
				valid = true;
			}
			catch (XmlException)
			{
				valid = false;
			}
		}

		public bool IsValid()
		{
			return valid;
		}

		public XmlNodeList GetNodes(string tagname)
		{
			return document.GetElementsByTagName(tagname);
		}

		public void AddNode(string tagname, string content, Dictionary<string, string> attributes)
		{
			XmlElement node = document.CreateElement(tagname);
			foreach (KeyValuePair<string, string> attribute in attributes)
			{
				node.SetAttribute(attribute.Key, attribute.Value);
			}
			node.InnerText = content ?? "";
			document.DocumentElement.AppendChild(node);
		}

		public void AddArrayNode<T>(string tagname, T[] data, Dictionary<string, string> attributes)
		{
			string[] items = Array.ConvertAll(data, item => Convert.ToString(item, CultureInfo.InvariantCulture));
			AddNode(tagname, string.Join(" ", items), attributes);
		}

		public string Xml()
		{
			return document.OuterXml;
		}
	}

	public interface IAppAgent
	{
		// The CEXML of the structure the host holds now, or null.
		string CurrentStructure();

		void ShowMessage(string text);
	}
}
