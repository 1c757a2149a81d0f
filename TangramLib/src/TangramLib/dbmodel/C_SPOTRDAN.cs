/*
 * Holds a record with a decimal sadzba and a one-character typ. Normalize trims the string fields
 * in place and leaves the decimal and timestamps untouched.
 */
using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    /// <summary>
    /// Spotrebné dane.
    /// </summary>
    public class C_SPOTRDAN : IDTO
    {
        public string? xx;
        public string? nazov;
        public decimal? sadzba;
        public string? typ;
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
            // nazov allows 30 characters in this record.
            if (nazov != null && nazov.Length > 30) { nazov = nazov.Substring(0, 30); }
            // typ keeps only its first character, so "AB" becomes "A".
            if (typ != null && typ.Length > 1) { typ = typ.Substring(0, 1); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
        }
    }
}
