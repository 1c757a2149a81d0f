/*
 * Holds one record as public fields. Normalize cuts all seven of its string fields to fixed
 * maximum lengths, skipping nulls, and leaves xc, xid and xud as set.
 */
using System;

namespace TangramLib.dbmodel
{
    public class SLOVNIK : IDTO
    {
        public string xx;
        public int? xc;
        public string xio;
        public DateTime? xid;
        public string xuo;
        public DateTime? xud;
        public string jazyk;
        public string tabulka;
        public string kod;
        public string nazov;

        public void Normalize()
        {
            if (xx != null && xx.Length > 16) { xx = xx.Substring(0, 16); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
            if (jazyk != null && jazyk.Length > 3) { jazyk = jazyk.Substring(0, 3); }
            if (tabulka != null && tabulka.Length > 30) { tabulka = tabulka.Substring(0, 30); }
            // kod keeps 20 characters, the same limit used for kod in SKROZPRAC, SKSTAVY and
            // SKTRACKR, so a kod already cut in one of those fits here unchanged.
            if (kod != null && kod.Length > 20) { kod = kod.Substring(0, 20); }
            if (nazov != null && nazov.Length > 120) { nazov = nazov.Substring(0, 120); }
        }
    }
}
