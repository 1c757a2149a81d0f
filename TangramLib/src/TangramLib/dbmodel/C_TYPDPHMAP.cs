/*
 * Stores a record of uo, xh, xx and four riadok strings plus timestamps. Normalize trims every
 * string field in place and skips nulls.
 */
using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    /// <summary>
    /// Mapovanie sadzieb DPH.
    /// </summary>
    public class C_TYPDPHMAP : IDTO
    {
        public string? uo;
        public string? xh;
        public string? xx;
        public int? xc;
        public string? riadokz;
        public string? riadokd;
        public string? driadokz;
        public string? driadokd;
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
            // uo allows seven characters, xh six and xx 16, so an eight-character uo loses its
            // last character.
            if (uo != null && uo.Length > 7) { uo = uo.Substring(0, 7); }
            if (xh != null && xh.Length > 6) { xh = xh.Substring(0, 6); }
            if (xx != null && xx.Length > 16) { xx = xx.Substring(0, 16); }
            // The riadok fields here keep only four characters, far fewer than the 250 allowed for
            // the same-named fields in C_TYPDPH, so a 10-character value is reduced to its first
            // four.
            if (riadokz != null && riadokz.Length > 4) { riadokz = riadokz.Substring(0, 4); }
            if (riadokd != null && riadokd.Length > 4) { riadokd = riadokd.Substring(0, 4); }
            if (driadokz != null && driadokz.Length > 4) { driadokz = driadokz.Substring(0, 4); }
            if (driadokd != null && driadokd.Length > 4) { driadokd = driadokd.Substring(0, 4); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
        }
    }
}
