/*
 * Exposes a Huckel calculation as a property. ComputeValue asks the driver for the current
 * structure as CEXML text, parses it, builds a Molecule and passes it to Huckel.Compute, then
 * returns the output CEXML as XML. A null driver, a null or invalid structure, or an exception
 * from Compute all give null. The other members only return values fixed at construction.
 */
using System;
using CambridgeSoft.ChemOffice.COEA;
using CambridgeSoft.ChemOffice.DriverShared;

namespace Huckel
{
    class MolProperty : IProperty
    {
        const string kProbeRadius = "Probe Radius";

        string name;
        string description;
        Driver driver;

        /// <summary>
        /// The kGeom default is always replaced by the constructor's pc argument.
        /// </summary>
        PropertyClass category = PropertyClass.kGeom;
        string unit;

        /// <summary>
        /// Starts empty and is handed out through the Parameters property as IParameters.
        /// </summary>
        protected Parameters parameters = new Parameters();

        public MolProperty(Driver _driver, string _name, string _description, 
            PropertyClass pc)
        {
            driver = _driver;
            name = _name;
            description = _description;
            category = pc;
        }

        #region IProperty Members

        public PropertyClass Class
        {
            get { return category; }
        }

        public string Unit
        {
            get { return unit; }
        }

        public IParameters Parameters
        {
            get { return parameters; }
        }

        public string Name
        {
            get { return name; }
        }

        public string HelpString
        {
            get { return description; }
        }

        public PropertyNumeric Numeric
        {
            get { return PropertyNumeric.kAny; }
        }

        /// <summary>
        /// The result stays null unless every step from structure fetch to Compute succeeds.
        /// </summary>
        public object ComputeValue(CambridgeSoft.ChemOffice.COEA.IAppAgent appAgent)
        {
            CEXML result = null;
            if (driver != null)
            {
                string cexml = driver.GetStructure(appAgent);
                if (cexml != null)
                {
                    CEXML structure = new CEXML(cexml);
                    if (structure.IsValid())
                    {
                        Molecule m = new Molecule(structure);
                        Huckel h = new Huckel();

                        // Any exception from Compute is caught and swallowed, so callers see a
                        // failed calculation only as a null return.
                        try
                        {
                            h.Compute(m, out result);
                        }
                        catch (Exception)
                        {
                            result = null;
                        }
                    }
                }
            }
            // Compute can also leave result null without throwing, which reaches this same null
            // return.
            if (result != null)
                return result.Xml();
            return null;
        }

        #endregion
    }
}
