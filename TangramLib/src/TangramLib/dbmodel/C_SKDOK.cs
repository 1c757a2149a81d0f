/*
 * Holds one record of nullable text and timestamp fields plus boolean flags, and its Normalize
 * method trims every string field in place to a fixed maximum. Each check is independent: a null
 * or short value is skipped, and an over-long one keeps only its leading characters. The eighteen
 * typdph fields all share a six-character limit, while nazov and naztlac have different limits
 * although they are trimmed the same way.
 */
using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    public class C_SKDOK : IDTO
    {
        public string? xx;
        public string? nazov;
        public string? naztlac;
        public string? kategoria;
        /// <summary>
        /// The boolean flags are not nullable and Normalize never touches them, so they keep
        /// whatever value was assigned, false by default.
        /// </summary>
        public bool zakaz_f;
        public bool zakaz_h;
        public string? str;
        public string? zak;
        public string? kp;
        public string? footer;
        public bool vyvoz;
        public string? f_prijemnc;
        public string? f_prijemmn;
        /// <summary>
        /// The typdph0 to typdph5 group and the s-suffixed and v/p/t groups below it share one
        /// limit in Normalize, so adding a field of the same kind needs its own matching
        /// six-character check there.
        /// </summary>
        public string? typdph0;
        public string? typdph1;
        public string? typdph2;
        public string? typdph3;
        public string? typdph4;
        public string? typdph5;
        public string? typdph0s;
        public string? typdph1s;
        public string? typdph2s;
        public string? typdph3s;
        public string? typdph4s;
        public string? typdph5s;
        public string? typdphv;
        public string? typdphp;
        public string? typdpht;
        public string? typdphvs;
        public string? typdphps;
        public string? typdphts;
        public bool neaktivna;
        public int? xc;
        public string? xio;
        public DateTime? xid;
        public string? xuo;
        public DateTime? xud;

        /// <summary>
        /// Skráti textové polia na maximálnu dĺžku.
        /// Používa Substring namiesto Left/Right.
        /// </summary>
        public void Normalize()
        {
            if (xx != null && xx.Length > 6) { xx = xx.Substring(0, 6); }
            // nazov is limited to 30 characters while naztlac on the next line allows 40, so a
            // 35-character nazov is cut to 30 but the same text in naztlac is kept whole.
            if (nazov != null && nazov.Length > 30) { nazov = nazov.Substring(0, 30); }
            if (naztlac != null && naztlac.Length > 40) { naztlac = naztlac.Substring(0, 40); }
            if (kategoria != null && kategoria.Length > 1) { kategoria = kategoria.Substring(0, 1); }
            // str, zak and kp share a 16-character limit, so a 20-character value keeps characters
            // 0 through 15.
            if (str != null && str.Length > 16) { str = str.Substring(0, 16); }
            if (zak != null && zak.Length > 16) { zak = zak.Substring(0, 16); }
            if (kp != null && kp.Length > 16) { kp = kp.Substring(0, 16); }
            if (footer != null && footer.Length > 6) { footer = footer.Substring(0, 6); }
            // The two f_prijem fields keep at most one character each.
            if (f_prijemnc != null && f_prijemnc.Length > 1) { f_prijemnc = f_prijemnc.Substring(0, 1); }
            if (f_prijemmn != null && f_prijemmn.Length > 1) { f_prijemmn = f_prijemmn.Substring(0, 1); }
            if (typdph0 != null && typdph0.Length > 6) { typdph0 = typdph0.Substring(0, 6); }
            if (typdph1 != null && typdph1.Length > 6) { typdph1 = typdph1.Substring(0, 6); }
            if (typdph2 != null && typdph2.Length > 6) { typdph2 = typdph2.Substring(0, 6); }
            if (typdph3 != null && typdph3.Length > 6) { typdph3 = typdph3.Substring(0, 6); }
            if (typdph4 != null && typdph4.Length > 6) { typdph4 = typdph4.Substring(0, 6); }
            if (typdph5 != null && typdph5.Length > 6) { typdph5 = typdph5.Substring(0, 6); }
            if (typdph0s != null && typdph0s.Length > 6) { typdph0s = typdph0s.Substring(0, 6); }
            if (typdph1s != null && typdph1s.Length > 6) { typdph1s = typdph1s.Substring(0, 6); }
            if (typdph2s != null && typdph2s.Length > 6) { typdph2s = typdph2s.Substring(0, 6); }
            if (typdph3s != null && typdph3s.Length > 6) { typdph3s = typdph3s.Substring(0, 6); }
            if (typdph4s != null && typdph4s.Length > 6) { typdph4s = typdph4s.Substring(0, 6); }
            if (typdph5s != null && typdph5s.Length > 6) { typdph5s = typdph5s.Substring(0, 6); }
            if (typdphv != null && typdphv.Length > 6) { typdphv = typdphv.Substring(0, 6); }
            if (typdphp != null && typdphp.Length > 6) { typdphp = typdphp.Substring(0, 6); }
            if (typdpht != null && typdpht.Length > 6) { typdpht = typdpht.Substring(0, 6); }
            if (typdphvs != null && typdphvs.Length > 6) { typdphvs = typdphvs.Substring(0, 6); }
            if (typdphps != null && typdphps.Length > 6) { typdphps = typdphps.Substring(0, 6); }
            if (typdphts != null && typdphts.Length > 6) { typdphts = typdphts.Substring(0, 6); }
            // xio and xuo are trimmed last, to 30 characters, after all the typdph fields.
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
        }
    }
}
