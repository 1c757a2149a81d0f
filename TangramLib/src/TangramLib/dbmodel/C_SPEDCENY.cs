/*
 * Keeps a record with a decimal hmotnost and a kodceny string. Normalize trims xx, xh, kodceny,
 * xio and xuo in place to fixed widths.
 */
using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    public class C_SPEDCENY : IDTO
    {
        public string? xx;
        public int? xc;
        public string? xh;
        /// <summary>
        /// hmotnost is a nullable decimal that Normalize does not alter.
        /// </summary>
        public decimal? hmotnost;
        public string? kodceny;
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
            if (xx != null && xx.Length > 16) { xx = xx.Substring(0, 16); }
            if (xh != null && xh.Length > 10) { xh = xh.Substring(0, 10); }
            // kodceny keeps at most 20 characters, so a 25-character value loses its last five.
            if (kodceny != null && kodceny.Length > 20) { kodceny = kodceny.Substring(0, 20); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
        }
    }
}
