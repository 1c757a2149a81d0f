/*
 * Keeps a record of sklad, miesto and nazov strings with timestamps. Normalize trims each string
 * field in place to a fixed maximum, leaving nulls and shorter values untouched.
 */
using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    public class C_SKMIESTO : IDTO
    {
        public string? xx;
        public string? sklad;
        public string? miesto;
        public string? nazov;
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
            // xx allows 16 characters, so a 20-character value keeps its first 16.
            if (xx != null && xx.Length > 16) { xx = xx.Substring(0, 16); }
            // sklad keeps at most three characters, matching the xx limit in C_SKLADY.
            if (sklad != null && sklad.Length > 3) { sklad = sklad.Substring(0, 3); }
            if (miesto != null && miesto.Length > 12) { miesto = miesto.Substring(0, 12); }
            if (nazov != null && nazov.Length > 40) { nazov = nazov.Substring(0, 40); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
        }
    }
}
