/*
 * Record with an int? xn, a string xh, a kod and an int? mn. Normalize cuts xx and xh to 16
 * characters, kod to 20, and xio and xuo to 30, and leaves mn and xn exactly as given.
 */
using System;

namespace TangramLib.dbmodel
{
    public class TOVAKCIER : IDTO
    {
        public string xx;
        public int? xc;
        public string xio;
        public DateTime? xid;
        public string xuo;
        public DateTime? xud;
        public int? xn;
        public string xh;
        public string kod;
        public int? mn;

        public void Normalize()
        {
            if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
            if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
            if (xh != null && xh.Length > 16) xh = xh.Substring(0, 16);
            if (kod != null && kod.Length > 20) kod = kod.Substring(0, 20);
        }
    }
}
