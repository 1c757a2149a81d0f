/*
 * Represents a record with a nazov, an inactive flag and timestamps. Normalize cuts xx, nazov, xio
 * and xuo to fixed lengths in place and leaves nulls alone.
 */
using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    /// <summary>
    /// Druhy tovaru.
    /// </summary>
    public class C_SKDRUH : IDTO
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
            // nazov allows up to 200 characters here, far more than the 40 used in C_SKALIAS, so a
            // 150-character value is kept whole.
            if (nazov != null && nazov.Length > 200) { nazov = nazov.Substring(0, 200); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
        }
    }
}
