/*
 * Carries a record with a nazov, an inactive flag and timestamps. Normalize cuts each string field
 * in place and skips nulls.
 */
using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    /// <summary>
    /// Prepravné trasy.
    /// </summary>
    public class C_TRASY : IDTO
    {
        public string? xx;
        public int? xc;
        public string? nazov;
        public bool neaktivna;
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
            if (xx != null && xx.Length > 10) { xx = xx.Substring(0, 10); }
            // nazov allows 60 characters here and xx allows 10, so a 65-character nazov loses its
            // last five.
            if (nazov != null && nazov.Length > 60) { nazov = nazov.Substring(0, 60); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
        }
    }
}
