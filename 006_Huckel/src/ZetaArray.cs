/*
 * Holds s, p and d values per index in a fixed-size array and writes them to a CEXML node. The
 * sized constructor or SetDimensions must run first, because the parameterless constructor leaves
 * the array null.
 */
using System.Collections.Generic;

namespace Huckel
{
    class ZetaArray
    {
        public class Zeta
        {
            public double s;
            public double p;
            public double d;
        }

        Zeta[] zetas;

        public ZetaArray()
        {
        }

        public ZetaArray(int n)
        {
            SetDimensions(n);
        }

        /// <summary>
        /// Replaces any earlier array, discarding its values; each slot starts as a new Zeta with
        /// all three values at zero.
        /// </summary>
        public void SetDimensions(int nx)
        {
            zetas = new Zeta[nx];
            for (int i = 0; i < nx; i++)
            {
                zetas[i] = new Zeta();
            }
        }

        public int GetDimensions()
        {
            return zetas.Length;
        }

        public Zeta this[int x]
        {
            get { return zetas[x]; }
            set { zetas[x] = value; }
        }

        public Zeta GetNth(int x)
        {
            return zetas[x];
        }

        public void AddToCexml(CambridgeSoft.ChemOffice.COEA.CEXML cexml, string tagname)
        {
            Dictionary<string, string> attrs = new Dictionary<string, string>();
            // The "n" attribute records the entry count alongside the packed content.
            attrs.Add("n",
                GetDimensions().ToString());

            // Concatenating onto null acts like an empty string, so entries (1,2,0) and (3,4,0)
            // give "1 2 0;3 4 0;". With zero entries, content stays null.
            string content = null;
            int i;
            for (i = 0; i < zetas.Length; i++)
            {
                content += zetas[i].s + " " + zetas[i].p + " " + zetas[i].d + ";";
            }

            cexml.AddNode(tagname, content, attrs);
        }
    }
}
