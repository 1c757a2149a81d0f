/*
 * Holds one record as public fields, and Normalize cuts all eight of its string fields to fixed
 * maximum lengths, from 3 for sklad and mena up to 50 for origdoklad. Numbers, dates and neaktivna
 * are left as set, and Normalize must run after the fields are filled.
 */
using System;

namespace TangramLib.dbmodel
{
    public class SKSTAVY : IDTO
    {
        public string xx;
        public string sklad;
        public string kod;
        public decimal? nadcena;
        public decimal? nakcena;
        public string mena;
        public DateOnly? zaruka;
        public string miesto;
        public decimal? mnp;
        public decimal? mnv;
        public string xp;
        public string origdoklad;
        public DateOnly? origdatum;
        public DateOnly? pdatum;
        /// <summary>
        /// neaktivna is a plain bool that reads false until set.
        /// </summary>
        public bool neaktivna;
        public string prevodxx;

        public void Normalize()
        {
            if (xx != null && xx.Length > 16) { xx = xx.Substring(0, 16); }
            if (sklad != null && sklad.Length > 3) { sklad = sklad.Substring(0, 3); }
            if (kod != null && kod.Length > 20) { kod = kod.Substring(0, 20); }
            if (mena != null && mena.Length > 3) { mena = mena.Substring(0, 3); }
            if (miesto != null && miesto.Length > 10) { miesto = miesto.Substring(0, 10); }
            // xp keeps at most 6 characters, so "ABCDEFGH" becomes "ABCDEF".
            if (xp != null && xp.Length > 6) { xp = xp.Substring(0, 6); }
            if (origdoklad != null && origdoklad.Length > 50) { origdoklad = origdoklad.Substring(0, 50); }
            if (prevodxx != null && prevodxx.Length > 16) { prevodxx = prevodxx.Substring(0, 16); }
        }
    }
}
