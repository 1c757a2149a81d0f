/*
 * Normalize cuts xx to 3 characters, name to 60, and xio and xuo to 30. It leaves xc and the
 * DateTime? fields xid and xud untouched.
 */
using System;

namespace TangramLib.dbmodel
{
    public class TN_LOCALE : IDTO
    {
        public string xx;
        public string name;
        public string xio;
        public DateTime? xid;
        public string xuo;
        public DateTime? xud;
        public int? xc;

        public void Normalize()
        {
            // A four-character xx such as "abcd" becomes "abc".
            if (xx != null && xx.Length > 3) xx = xx.Substring(0, 3);
            if (name != null && name.Length > 60) name = name.Substring(0, 60);
            if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
        }
    }
}
