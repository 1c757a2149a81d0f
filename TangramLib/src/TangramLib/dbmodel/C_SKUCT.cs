using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    /// <summary>
    /// Holds one record of short code strings, eight paired _md/_d strings, an integer priorita and
    /// a popis, and Normalize trims every string field in place to a fixed maximum. Null values and
    /// values at or under their limit pass through unchanged. priorita, the flag and the timestamps
    /// are not read.
    /// </summary>
    public class C_SKUCT : IDTO
    {
        public string? xx;
        public string? druhdok;
        public string? tkateg;
        public string? tdruh;
        public string? sklad;
        public string? p_ucet_md;
        public string? p_ucet_d;
        public string? v_ucet_md;
        public string? v_ucet_d;
        public string? a_ucet_md;
        public string? a_ucet_d;
        public string? r_ucet_d;
        public string? r_ucet_md;
        public string? popis;
        /// <summary>
        /// priorita is a nullable integer that Normalize does not touch.
        /// </summary>
        public int? priorita;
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
            if (xx != null && xx.Length > 16) { xx = xx.Substring(0, 16); }
            // druhdok and tdruh keep six characters, tkateg keeps one and sklad keeps three.
            if (druhdok != null && druhdok.Length > 6) { druhdok = druhdok.Substring(0, 6); }
            if (tkateg != null && tkateg.Length > 1) { tkateg = tkateg.Substring(0, 1); }
            if (tdruh != null && tdruh.Length > 6) { tdruh = tdruh.Substring(0, 6); }
            if (sklad != null && sklad.Length > 3) { sklad = sklad.Substring(0, 3); }
            // All eight p_, v_, a_ and r_ fields share a 12-character limit. r_ucet_d is checked
            // before r_ucet_md, which has no effect because each check is independent.
            if (p_ucet_md != null && p_ucet_md.Length > 12) { p_ucet_md = p_ucet_md.Substring(0, 12); }
            if (p_ucet_d != null && p_ucet_d.Length > 12) { p_ucet_d = p_ucet_d.Substring(0, 12); }
            if (v_ucet_md != null && v_ucet_md.Length > 12) { v_ucet_md = v_ucet_md.Substring(0, 12); }
            if (v_ucet_d != null && v_ucet_d.Length > 12) { v_ucet_d = v_ucet_d.Substring(0, 12); }
            if (a_ucet_md != null && a_ucet_md.Length > 12) { a_ucet_md = a_ucet_md.Substring(0, 12); }
            if (a_ucet_d != null && a_ucet_d.Length > 12) { a_ucet_d = a_ucet_d.Substring(0, 12); }
            if (r_ucet_d != null && r_ucet_d.Length > 12) { r_ucet_d = r_ucet_d.Substring(0, 12); }
            if (r_ucet_md != null && r_ucet_md.Length > 12) { r_ucet_md = r_ucet_md.Substring(0, 12); }
            // popis keeps at most 60 characters, so a 75-character value loses its last 15.
            if (popis != null && popis.Length > 60) { popis = popis.Substring(0, 60); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
        }
    }
}
