/*
 * Holds one record of string settings, three boolean flags and nullable timestamps, and Normalize
 * trims every string field to its own limit in place. A string is cut only when it is longer than
 * its limit, so null, empty and shorter values survive unchanged, and no non-string field is read
 * or written. The p_ fields fall into two width groups: six characters for the p_druh and p_fin
 * fields and twelve for the p_u fields.
 */
using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    /// <summary>
    /// Sklady.
    /// </summary>
    public class C_SKLADY : IDTO
    {
        public string? xx;
        public string? nazov;
        public string? str;
        public string? kraj;
        public string? xp;
        public string? vosklad;
        public string? bsklady;
        public string? f_rs;
        public bool f_miesto;
        public bool f_nepocitat;
        public bool f_wizard;
        public string? p_druhdlf;
        public string? p_druhdln;
        public string? p_druhfaf;
        public string? p_druhfan;
        public string? p_druhfad;
        public string? p_fin;
        public string? p_uzaokrp;
        public string? p_uzaokrm;
        public string? p_uzakdph;
        public string? p_ufaktura;
        public string? p_uunikasa;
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
            // xx and vosklad both keep at most three characters, as does sklad in C_SKMIESTO and
            // C_SKUCT.
            if (xx != null && xx.Length > 3) { xx = xx.Substring(0, 3); }
            if (nazov != null && nazov.Length > 40) { nazov = nazov.Substring(0, 40); }
            if (str != null && str.Length > 16) { str = str.Substring(0, 16); }
            if (kraj != null && kraj.Length > 2) { kraj = kraj.Substring(0, 2); }
            if (xp != null && xp.Length > 6) { xp = xp.Substring(0, 6); }
            if (vosklad != null && vosklad.Length > 3) { vosklad = vosklad.Substring(0, 3); }
            // bsklady has the widest limit here, 120 characters, so a 130-character value loses
            // its last ten.
            if (bsklady != null && bsklady.Length > 120) { bsklady = bsklady.Substring(0, 120); }
            // f_rs is a string with a four-character limit, unlike the boolean f_ fields, which
            // Normalize skips.
            if (f_rs != null && f_rs.Length > 4) { f_rs = f_rs.Substring(0, 4); }
            if (p_druhdlf != null && p_druhdlf.Length > 6) { p_druhdlf = p_druhdlf.Substring(0, 6); }
            if (p_druhdln != null && p_druhdln.Length > 6) { p_druhdln = p_druhdln.Substring(0, 6); }
            if (p_druhfaf != null && p_druhfaf.Length > 6) { p_druhfaf = p_druhfaf.Substring(0, 6); }
            if (p_druhfan != null && p_druhfan.Length > 6) { p_druhfan = p_druhfan.Substring(0, 6); }
            if (p_druhfad != null && p_druhfad.Length > 6) { p_druhfad = p_druhfad.Substring(0, 6); }
            if (p_fin != null && p_fin.Length > 6) { p_fin = p_fin.Substring(0, 6); }
            // The five p_u fields share a 12-character limit, twice the six used for the p_druh
            // fields.
            if (p_uzaokrp != null && p_uzaokrp.Length > 12) { p_uzaokrp = p_uzaokrp.Substring(0, 12); }
            if (p_uzaokrm != null && p_uzaokrm.Length > 12) { p_uzaokrm = p_uzaokrm.Substring(0, 12); }
            if (p_uzakdph != null && p_uzakdph.Length > 12) { p_uzakdph = p_uzakdph.Substring(0, 12); }
            if (p_ufaktura != null && p_ufaktura.Length > 12) { p_ufaktura = p_ufaktura.Substring(0, 12); }
            if (p_uunikasa != null && p_uunikasa.Length > 12) { p_uunikasa = p_uunikasa.Substring(0, 12); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
        }
    }
}
