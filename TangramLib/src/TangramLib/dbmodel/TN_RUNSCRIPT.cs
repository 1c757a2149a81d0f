/*
 * Record with a result string, datain and dataout fields of up to 2000 characters, a decimal?
 * duration, and the xc, xio, xid, xuo and xud fields. Normalize cuts strings only and leaves
 * duration untouched.
 */
using System;

namespace TangramLib.dbmodel
{
    public class TN_RUNSCRIPT : IDTO
    {
        public string xx;
        public string result;
        public string datain;
        public string dataout;
        public decimal? duration;
        public string xio;
        public DateTime? xid;
        public string xuo;
        public DateTime? xud;
        public int? xc;

        public void Normalize()
        {
            if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
            // result keeps six characters, so the eight-character "ABCDEFGH" becomes "ABCDEF".
            if (result != null && result.Length > 6) result = result.Substring(0, 6);
            if (datain != null && datain.Length > 2000) datain = datain.Substring(0, 2000);
            if (dataout != null && dataout.Length > 2000) dataout = dataout.Substring(0, 2000);
            if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
        }
    }
}
