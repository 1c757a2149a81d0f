/*
 * Record with two long text fields, datain and dataout, plus xx, code, a DateTime? processed, and
 * the xc, xio, xid, xuo and xud fields. Normalize cuts strings only, so processed stays null or
 * set exactly as given.
 */
using System;

namespace TangramLib.dbmodel
{
    public class TN_MSG : IDTO
    {
        public string xx;
        public string code;
        public string datain;
        public string dataout;
        public DateTime? processed;
        public string xio;
        public DateTime? xid;
        public string xuo;
        public DateTime? xud;
        public int? xc;

        public void Normalize()
        {
            if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
            if (code != null && code.Length > 20) code = code.Substring(0, 20);
            // A 2500-character datain keeps its first 2000 characters, and the remaining 500 are
            // dropped without notice.
            if (datain != null && datain.Length > 2000) datain = datain.Substring(0, 2000);
            if (dataout != null && dataout.Length > 2000) dataout = dataout.Substring(0, 2000);
            if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
        }
    }
}
