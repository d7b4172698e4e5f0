using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using CambridgeSoft.ChemOffice.COEA;
using CambridgeSoft.ChemOffice.DriverShared.KeyValueTableHelp;

namespace Huckel
{
    // The atoms of a structure's CEXML: <atom element="6" x="0.0" y="0.0" z="0.0"/>, coordinates in angstroms.
    class Molecule
    {
        public List<EHAtom> atoms = new List<EHAtom>();

        public Molecule(CEXML structure)
        {
            foreach (XmlElement node in structure.GetNodes("atom"))
            {
                EHAtom atom = new EHAtom(new XYZ(Coordinate(node, "x"), Coordinate(node, "y"), Coordinate(node, "z")));
                atom.element = int.Parse(node.GetAttribute("element"), CultureInfo.InvariantCulture);
                atoms.Add(atom);
            }
        }

        static double Coordinate(XmlElement node, string name)
        {
            return double.Parse(node.GetAttribute(name), CultureInfo.InvariantCulture);
        }
    }
}
