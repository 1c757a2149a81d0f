using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    /// <summary>
    /// Textové bloky.
    /// </summary>
    public class C_TEXT : IDTO
    {
        public string? xx;
        public int? xc;
        public string? text;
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
            // text allows 2000 characters, the largest cap in this set. A 2100-character block
            // loses its last 100.
            if (text != null && text.Length > 2000) { text = text.Substring(0, 2000); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
        }
    }
}
