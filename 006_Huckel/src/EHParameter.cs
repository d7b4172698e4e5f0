/*
 * Holds one element's parameter set in public fields that a single constructor fills positionally:
 * valence electron count, quantum numbers, ionisation values, exponents and coefficients for the
 * s, p and d shells.
 */
using CambridgeSoft.ChemOffice.DriverShared;
using CambridgeSoft.ChemOffice.DriverShared.KeyValueTableHelp;
namespace Huckel
{
    /// <summary>
    /// As a struct it is copied on assignment, so changing a copy leaves the original unchanged.
    /// </summary>
    struct EHParameter
    {
        public int atNum;
        public int nv;
        public int ns;
        public int np;
        public int nd;
        public double ips;
        public double ipp;
        public double ipd;
        public double exps;
        public double expp;
        public double expd;
        /// <summary>
        /// A second d exponent, set from the constructor's dExponent2 argument.
        /// </summary>
        public double expd2;
        public double coeff1s;
        public double coeff2s;
        public double coeff1p;
        public double coeff2p;
        /// <summary>
        /// The d shell carries two coefficients, each paired with one of the two d exponents by the
        /// constructor's argument order.
        /// </summary>
        public double coeff1d;
        public double coeff2d;

        /// <summary>
        /// The arguments are assigned in the same order as the fields; many share a type, so
        /// swapping two of them still compiles without any error.
        /// </summary>
        public EHParameter(int atomicNumber, int valenceElectrons, int sQuantumNumber, int pQuantumNumber, int dQuantumNumber, 
            double sIonisation, double pIonisation, double dIonisation, double sExponent, double pExponent, double dExponent, double dExponent2, 
            double sCoefficient1, double sCoefficient2, double pCoefficient1, double pCoefficient2, double dCoefficient1, double dCoefficient2)
        {
            atNum = atomicNumber;
            nv = valenceElectrons;
            ns = sQuantumNumber;
            np = pQuantumNumber;
            nd = dQuantumNumber;
            ips = sIonisation;
            ipp = pIonisation;
            ipd = dIonisation;
            exps = sExponent;
            expp = pExponent;
            expd = dExponent;
            expd2 = dExponent2;
            coeff1s = sCoefficient1;
            coeff2s = sCoefficient2;
            coeff1p = pCoefficient1;
            coeff2p = pCoefficient2;
            coeff1d = dCoefficient1;
            coeff2d = dCoefficient2;
        }
    }
}
