/*
 * Represents a record with a nazov, a one-character typ, an inactive flag and timestamps.
 * Normalize trims each string field in place to a fixed maximum.
 */
using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    /// <summary>
    /// Účtová osnova.
    /// </summary>
    public class C_UCT_OSNOVA : IDTO
    {
        public string? xx;
        public int? xc;
        public string? nazov;
        public string? typ;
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
            // xx keeps three characters and nazov keeps 60, so a five-character xx keeps its first
            // three.
            if (xx != null && xx.Length > 3) { xx = xx.Substring(0, 3); }
            if (nazov != null && nazov.Length > 60) { nazov = nazov.Substring(0, 60); }
            // typ keeps only its first character.
            if (typ != null && typ.Length > 1) { typ = typ.Substring(0, 1); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
        }
    }
}
