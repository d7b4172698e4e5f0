/*
 * Groups six integers and three doubles into one value type without behavior.
 */
namespace Huckel
{
    struct LocOverlapRec
    {
        public int ni, nj, li, lj, m, maxq;
        public double ski, skj, rr;
    }

}
