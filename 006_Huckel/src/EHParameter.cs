using CambridgeSoft.ChemOffice.DriverShared;
using CambridgeSoft.ChemOffice.DriverShared.KeyValueTableHelp;
namespace Huckel
{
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
        public double expd2;
        public double coeff1s;
        public double coeff2s;
        public double coeff1p;
        public double coeff2p;
        public double coeff1d;
        public double coeff2d;

        public EHParameter(int i1, int i2, int i3, int i4, int i5, 
            double d1, double d2, double d3, double e1, double e2, double e3, double e4, 
            double c1, double c2, double c3, double c4, double c5, double c6)
        {
            atNum = i1;
            nv = i2;
            ns = i3;
            np = i4;
            nd = i5;
            ips = d1;
            ipp = d2;
            ipd = d3;
            exps = e1;
            expp = e2;
            expd = e3;
            expd2 = e4;
            coeff1s = c1;
            coeff2s = c2;
            coeff1p = c3;
            coeff2p = c4;
            coeff1d = c5;
            coeff2d = c6;
        }
    }
}
