/*
 * Holds one record as public fields. Normalize cuts the five string fields to fixed lengths and
 * leaves xc, xid, xud and the zlava decimal as set.
 */
using System;

namespace TangramLib.dbmodel
{
    public class SKZLAV : IDTO
    {
        public string xx;
        public int? xc;
        public string xio;
        public DateTime? xid;
        public string xuo;
        public DateTime? xud;
        public string druh;
        public string odbskup;
        public decimal? zlava;

        public void Normalize()
        {
            if (xx != null && xx.Length > 16) { xx = xx.Substring(0, 16); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
            // druh keeps 6 characters here, while SKROZPRAC keeps only 1 for its own druh.
            if (druh != null && druh.Length > 6) { druh = druh.Substring(0, 6); }
            if (odbskup != null && odbskup.Length > 17) { odbskup = odbskup.Substring(0, 17); }
        }
    }
}
