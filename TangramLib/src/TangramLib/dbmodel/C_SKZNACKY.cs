/*
 * Represents a record with a nazov, an inactive flag and timestamps. Normalize trims the four
 * string fields in place and leaves nulls untouched.
 */
using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    public class C_SKZNACKY : IDTO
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
            // xx allows 10 characters here, so a 12-character value keeps its first ten.
            if (xx != null && xx.Length > 10) { xx = xx.Substring(0, 10); }
            if (nazov != null && nazov.Length > 40) { nazov = nazov.Substring(0, 40); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
        }
    }
}
