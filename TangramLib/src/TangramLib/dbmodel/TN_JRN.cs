/*
 * Record with a DateTime? cas, an int? xn and two strings. Normalize cuts only xo, to 30
 * characters, and popis, to 250.
 */
using System;

namespace TangramLib.dbmodel
{
    public class TN_JRN : IDTO
    {
        public DateTime? cas;
        public string xo;
        public string popis;
        public int? xn;

        public void Normalize()
        {
            if (xo != null && xo.Length > 30) xo = xo.Substring(0, 30);
            if (popis != null && popis.Length > 250) popis = popis.Substring(0, 250);
        }
    }
}
