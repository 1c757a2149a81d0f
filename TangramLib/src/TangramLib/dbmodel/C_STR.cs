/*
 * Keeps a record with a nazov, an xp string, an inactive flag and timestamps. Normalize trims its
 * string fields in place to fixed maxima.
 */
using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    public class C_STR : IDTO
    {
        public string? xx;
        public int? xc;
        public string? nazov;
        public string? xp;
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
            // xx keeps up to 16 characters and xp up to 6, the same xp limit as in C_SKLADY.
            if (xx != null && xx.Length > 16) { xx = xx.Substring(0, 16); }
            if (nazov != null && nazov.Length > 40) { nazov = nazov.Substring(0, 40); }
            if (xp != null && xp.Length > 6) { xp = xp.Substring(0, 6); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
        }
    }
}
