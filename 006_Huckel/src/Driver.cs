/*
 * Defines a driver that registers one molecular property named Huckel and serves the driver
 * interface, returning a constant name and help text and passing the other interface members to
 * the base class.
 */
using CambridgeSoft.ChemOffice.COEA;
using CambridgeSoft.ChemOffice.DriverShared;

namespace Huckel
{
    public class Driver : TPropertyDriver, IDriver
    {
        #region IDriver Members
        public Driver()
        {
            // Names and types are parallel arrays read with the same index i, so each new name
            // needs a matching entry in propTypes or the loop reads past its end.
            string[] propNames = new string[] { "Huckel"};
            PropertyClass[] propTypes = new PropertyClass[]{PropertyClass.MOLECULAR};
            for (int i=0; i<propNames.Length; ++i)
                properties.Add(new MolProperty(this, propNames[i], "Molecular " + propNames[i], propTypes[i]));
        }
        public string Name
        {
            get { return "Huckel"; }
        }

        public string HelpString
        {
            get { return "Northwind Huckel"; }
        }

        void IDriver.About()
        {
            base.About();
        }
        void IDriver.About(IAppAgent a)
        {
            base.About(a);
        }
        IProperties IDriver.Properties()
        {
            return base.Properties();
        }
        string IDriver.Commands()
        {
            return base.Commands();
        }
        void IDriver.UpdateCommand(IAppAgent a, string c, ref bool enabled, ref bool bVisible) {
            // The interface passes these flags by ref, but the base takes them as out, so the base
            // must assign both and the caller's values are overwritten.
            base.UpdateCommand(a, c, out enabled, out bVisible);
        }
        bool IDriver.OnComputePrepare(string c, IAppAgent a, Messager m)
        {
            return base.OnComputePrepare(c, a, m);
        }
        bool IDriver.OnCompute()
        {
            return base.OnCompute();
        }
        bool IDriver.OnComputeResults(ref CEXML results)
        {
            return base.OnComputeResults(out results);
        }
        bool IDriver.OnComputeStop()
        {
            return base.OnComputeStop();
        }
        bool IDriver.CanCompute
        {
            get {
                return base.CanCompute;
            }
        }
        #endregion
    }
}
