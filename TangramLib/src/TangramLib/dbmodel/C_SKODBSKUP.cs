/*
 * Describes a record with a nazov, an inactive flag and timestamps. Normalize trims its four
 * string fields in place to fixed lengths.
 */
using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    /// <summary>
    /// Odberateľské skupiny.
    /// </summary>
    public class C_SKODBSKUP : IDTO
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
            // xx allows 17 characters, a width no other record here uses, so an 18-character value
            // loses its last character.
            if (xx != null && xx.Length > 17) { xx = xx.Substring(0, 17); }
            if (nazov != null && nazov.Length > 60) { nazov = nazov.Substring(0, 60); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
        }
    }
}
