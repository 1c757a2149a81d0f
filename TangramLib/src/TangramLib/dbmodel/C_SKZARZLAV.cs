/*
 * Stores a record with a nazov and three numbered dni and zlava pairs. Normalize trims only its
 * four string fields, in place.
 */
using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    public class C_SKZARZLAV : IDTO
    {
        public string? xx;
        public int? xc;
        public string? xio;
        public DateTime? xid;
        public string? xuo;
        public DateTime? xud;
        public string? nazov;
        /// <summary>
        /// The dni integers and zlava decimals are nullable and left as they are by Normalize,
        /// which checks nazov last.
        /// </summary>
        public int? dni1;
        public int? dni2;
        public int? dni3;
        public decimal? zlava1;
        public decimal? zlava2;
        public decimal? zlava3;

        /// <summary>
        /// Skráti textové polia na maximálnu dĺžku.
        /// Používa Substring namiesto Left/Right.
        /// </summary>
        public void Normalize()
        {
            if (xx != null && xx.Length > 6) { xx = xx.Substring(0, 6); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
            if (nazov != null && nazov.Length > 40) { nazov = nazov.Substring(0, 40); }
        }
    }
}
