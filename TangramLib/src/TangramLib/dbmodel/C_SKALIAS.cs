/*
 * Carries a small record whose Normalize method truncates its four string fields in place. Each
 * check is independent, so their order does not matter.
 */
using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    /// <summary>
    /// Aliasy.
    /// </summary>
    public class C_SKALIAS : IDTO
    {
        public string? xx;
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
            if (xx != null && xx.Length > 6) { xx = xx.Substring(0, 6); }
            // A nazov of 41 characters or more is cut to its first 40; one of exactly 40 is kept
            // whole.
            if (nazov != null && nazov.Length > 40) { nazov = nazov.Substring(0, 40); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
        }
    }
}
