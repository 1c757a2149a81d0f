/*
 * Describes a record with a nazov, an inactive flag and timestamps. Normalize cuts each of its
 * four string fields in place to a fixed length.
 */
using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    /// <summary>
    /// Špedičné spoločnosti.
    /// </summary>
    public class C_SPEDICIA : IDTO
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
            // xx keeps up to 10 characters and nazov up to 40. A null in either is skipped by the
            // null check before Length is read.
            if (xx != null && xx.Length > 10) { xx = xx.Substring(0, 10); }
            if (nazov != null && nazov.Length > 40) { nazov = nazov.Substring(0, 40); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
        }
    }
}
