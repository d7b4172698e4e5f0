/*
 * An XYZ point that also holds an integer element; one constructor copies another point's
 * coordinates.
 */
using CambridgeSoft.ChemOffice.DriverShared;
using CambridgeSoft.ChemOffice.DriverShared.KeyValueTableHelp;
namespace Huckel
{
    class EHAtom : XYZ
    {
        public int element;

        public EHAtom() {}

        public EHAtom(XYZ xyz) : base(xyz.X, xyz.Y, xyz.Z) {}
    }
}
