/*
 * Stores a two-dimensional grid in one flat array, with x varying fastest, and can copy the grid
 * or write it to a CEXML node together with its dimensions.
 */
using System;
using System.Collections.Generic;
using CambridgeSoft.ChemOffice.COEA;
using CambridgeSoft.ChemOffice.DriverShared;

namespace Huckel
{
    class Array2D<TYPE>
    {
        private int nx,ny;
        private TYPE [] mData;

        public Array2D()
        {

        }

        public Array2D(int x, int y)
        {
            SetDimensions(x, y);
        }

        /// <summary>
        /// Allocates dest with the same dimensions and copies elements only when storage exists, so
        /// a default-constructed source gives an empty 0 by 0 dest; it always returns true.
        /// </summary>
        public bool CopyData(out Array2D<TYPE> dest)
        {
            dest = new Array2D<TYPE>(nx, ny);
            if (mData != null)
                mData.CopyTo(dest.mData, 0);
            return true;
        }

        /// <summary>
        /// Replaces any existing contents with a new array of default values.
        /// </summary>
        public void SetDimensions(int x, int y)
        {
            nx = x;
            ny = y;
            mData = new TYPE[nx * ny];
        }

        public bool IsEmpty()
        {
            // True when the product of the dimensions is zero or less, as after the default
            // constructor.
            return (nx * ny <= 0);
        }

        /// <summary>
        /// Uses the flat storage index directly, ignoring the dimensions.
        /// </summary>
        public TYPE this[int x]
        {
            get { return mData[x]; }
            set { mData[x] = value; }
        }

        public TYPE this[int x, int y]
        {
            // Element (x, y) sits at y * nx + x; with nx = 3, element [1, 2] is at flat index 7.
            get { return mData[y * nx + x]; }
            set { mData[y * nx + x] = value; }
        }

        public void GetDimensions(out int x, out int y)
        {
            x = nx;
            y = ny;
        }

        /// <summary>
        /// Puts nx and ny beside the flat data so the grid shape can be read back.
        /// </summary>
        public void AddToCexml(CEXML cexml, string tagname)
        {
            Dictionary<string, string> atts = new Dictionary<string, string>();
            atts.Add("nx", nx.ToString());
            atts.Add("ny", ny.ToString());
            cexml.AddArrayNode<TYPE>(tagname, this.mData, atts);
        }
    }
}
