/*
 * Stores a record with several code strings, nazov and name, and two boolean flags. Normalize
 * trims each string in place to a fixed maximum.
 */
using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    /// <summary>
    /// Zoznam štátov.
    /// </summary>
    public class C_STATY : IDTO
    {
        public string? xx;
        public string? isoa3;
        public string? isonum;
        public string? nazov;
        public string? name;
        /// <summary>
        /// f_eu and neaktivna are plain booleans that Normalize leaves alone.
        /// </summary>
        public bool f_eu;
        public bool neaktivna;
        public string? xio;
        public DateTime? xid;
        public string? xuo;
        public DateTime? xud;
        public int? xc;

        /// <summary>
        /// Skráti textové polia na maximálnu dĺžku.
        /// Používa Substring namiesto Left/Right.
        /// </summary>
        public void Normalize()
        {
            // xx keeps two characters, while isoa3 and isonum keep three each, so a four-character
            // isonum loses its last character.
            if (xx != null && xx.Length > 2) { xx = xx.Substring(0, 2); }
            if (isoa3 != null && isoa3.Length > 3) { isoa3 = isoa3.Substring(0, 3); }
            if (isonum != null && isonum.Length > 3) { isonum = isonum.Substring(0, 3); }
            // nazov and name share a 60-character limit.
            if (nazov != null && nazov.Length > 60) { nazov = nazov.Substring(0, 60); }
            if (name != null && name.Length > 60) { name = name.Substring(0, 60); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
        }
    }
}
