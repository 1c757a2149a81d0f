/*
 * Holds a record with kategoria, nazov and coltitle strings next to timestamps. Normalize trims
 * each string field in place, checking xx, xio and xuo before the other three.
 */
using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    public class C_TOVKOEF : IDTO
    {
        public string? xx;
        public int? xc;
        public string? xio;
        public DateTime? xid;
        public string? xuo;
        public DateTime? xud;
        public string? kategoria;
        public string? nazov;
        public string? coltitle;

        /// <summary>
        /// Skráti textové polia na maximálnu dĺžku.
        /// Používa Substring namiesto Left/Right.
        /// </summary>
        public void Normalize()
        {
            if (xx != null && xx.Length > 6) { xx = xx.Substring(0, 6); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
            // kategoria keeps a single character, nazov keeps 60 and coltitle keeps 20, so a
            // 24-character coltitle keeps its first 20.
            if (kategoria != null && kategoria.Length > 1) { kategoria = kategoria.Substring(0, 1); }
            if (nazov != null && nazov.Length > 60) { nazov = nazov.Substring(0, 60); }
            if (coltitle != null && coltitle.Length > 20) { coltitle = coltitle.Substring(0, 20); }
        }
    }
}
