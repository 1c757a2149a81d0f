/*
 * Represents a record with a DateOnly datum and a nazov. Normalize trims the four string fields in
 * place and leaves the dates as they are.
 */
using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    /// <summary>
    /// Zoznam sviatkov.
    /// </summary>
    public class C_SVIATKY : IDTO
    {
        public string? xx;
        public int? xc;
        public DateOnly? datum;
        public string? nazov;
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
            // xx keeps up to eight characters, so a ten-character value loses its last two.
            if (xx != null && xx.Length > 8) { xx = xx.Substring(0, 8); }
            if (nazov != null && nazov.Length > 40) { nazov = nazov.Substring(0, 40); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
        }
    }
}
