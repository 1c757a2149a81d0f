/*
 * Record with a string xx and three value fields of different types: valstr, valdate and valnum.
 * Normalize cuts xx to 100 characters, valstr to 2000, and xio and xuo to 30. It leaves valdate
 * and valnum exactly as given.
 */
using System;

namespace TangramLib.dbmodel
{
    public class TN_PRM : IDTO
    {
        public string xx;
        public string valstr;
        public DateOnly? valdate;
        public decimal? valnum;
        public int? xc;
        public string xio;
        public DateTime? xid;
        public string xuo;
        public DateTime? xud;

        public void Normalize()
        {
            if (xx != null && xx.Length > 100) xx = xx.Substring(0, 100);
            if (valstr != null && valstr.Length > 2000) valstr = valstr.Substring(0, 2000);
            if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
        }
    }
}
