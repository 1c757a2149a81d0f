/*
 * Holds one record with a decimal sadzba, many short code strings, four 250-character riadok
 * strings and two boolean flags. Normalize trims every string field in place to its own maximum,
 * leaving nulls, shorter values, the decimal and the booleans as they are.
 */
using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    /// <summary>
    /// Sadzby a typy DPH.
    /// </summary>
    public class C_TYPDPH : IDTO
    {
        public string? xx;
        public string? nazov;
        public decimal? sadzba;
        public string? stat;
        public string? modul;
        public string? ucetdu;
        public string? riadokz;
        public string? riadokd;
        public string? ucet;
        public string? driadokz;
        public string? driadokd;
        public string? ducet;
        public string? prenos_sv;
        public string? kvoddiel;
        public string? koef;
        public bool f_pn75;
        public string? flg_dph;
        public string? typdph53b;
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
            // nazov allows 100 characters in this record.
            if (nazov != null && nazov.Length > 100) { nazov = nazov.Substring(0, 100); }
            // stat keeps two characters, the same limit as xx in C_STATY.
            if (stat != null && stat.Length > 2) { stat = stat.Substring(0, 2); }
            if (modul != null && modul.Length > 1) { modul = modul.Substring(0, 1); }
            // ucetdu, ucet and ducet share a 12-character limit.
            if (ucetdu != null && ucetdu.Length > 12) { ucetdu = ucetdu.Substring(0, 12); }
            // The four riadok fields allow 250 characters each, unlike the four-character riadok
            // fields in C_TYPDPHMAP, so a 260-character value loses its last ten.
            if (riadokz != null && riadokz.Length > 250) { riadokz = riadokz.Substring(0, 250); }
            if (riadokd != null && riadokd.Length > 250) { riadokd = riadokd.Substring(0, 250); }
            if (ucet != null && ucet.Length > 12) { ucet = ucet.Substring(0, 12); }
            if (driadokz != null && driadokz.Length > 250) { driadokz = driadokz.Substring(0, 250); }
            if (driadokd != null && driadokd.Length > 250) { driadokd = driadokd.Substring(0, 250); }
            if (ducet != null && ducet.Length > 12) { ducet = ducet.Substring(0, 12); }
            // prenos_sv, koef and flg_dph keep one character each, and kvoddiel keeps two.
            if (prenos_sv != null && prenos_sv.Length > 1) { prenos_sv = prenos_sv.Substring(0, 1); }
            if (kvoddiel != null && kvoddiel.Length > 2) { kvoddiel = kvoddiel.Substring(0, 2); }
            if (koef != null && koef.Length > 1) { koef = koef.Substring(0, 1); }
            if (flg_dph != null && flg_dph.Length > 1) { flg_dph = flg_dph.Substring(0, 1); }
            // typdph53b keeps six characters, the width used for the typdph fields in C_SKDOK.
            if (typdph53b != null && typdph53b.Length > 6) { typdph53b = typdph53b.Substring(0, 6); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
        }
    }
}
