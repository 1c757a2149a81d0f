/*
 * Holds one record of nullable fields, and its Normalize method cuts each string field in place to
 * a fixed maximum length. Null values and values within their limit are left as they are. The
 * dates, decimals, boolean flag and integer are not touched.
 */
using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    /// <summary>
    /// Akcie.
    /// </summary>
    public class C_SKAKCIE : IDTO
    {
        public string? xx;
        public string? druh;
        public string? nazov;
        public string? text;
        public DateOnly? datum_od;
        public DateOnly? datum_do;
        public string? adrtyp;
        public string? adresa;
        public decimal? mindoksuma;
        public decimal? zlava;
        public decimal? suma;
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
            if (xx != null && xx.Length > 8) { xx = xx.Substring(0, 8); }
            // druh keeps at most one character, so "AB" becomes "A". An empty string passes
            // through unchanged because its length is not above 1.
            if (druh != null && druh.Length > 1) { druh = druh.Substring(0, 1); }
            if (nazov != null && nazov.Length > 40) { nazov = nazov.Substring(0, 40); }
            if (text != null && text.Length > 250) { text = text.Substring(0, 250); }
            if (adrtyp != null && adrtyp.Length > 6) { adrtyp = adrtyp.Substring(0, 6); }
            // adrtyp and adresa both keep six characters.
            if (adresa != null && adresa.Length > 6) { adresa = adresa.Substring(0, 6); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
        }
    }
}
