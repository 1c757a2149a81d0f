/*
 * Holds one table row as public nullable fields, with each column's type noted beside it.
 * Normalize fits the string fields to those column widths by changing the object in place.
 * Numbers, dates and timestamps pass through untouched.
 */
using System;

namespace TangramLib.dbmodel
{
    public class FO_VOLNE : IDTO
    {
        public string? xx; // bpchar(16)
        public string? miesto; // bpchar(10)
        public DateOnly? datum; // date
        public string? druhvydaja; // bpchar(6)
        public string? px; // bpchar(1)
        /// <summary>
        /// The int4 fields have no length limit, so Normalize skips riadok, pocet, vydane and xc.
        /// </summary>
        public int? riadok; // int4
        public int? pocet; // int4
        public int? vydane; // int4
        public int? xc; // int4
        public string? xio; // bpchar(30)
        public DateTime? xid; // timestamp
        public string? xuo; // bpchar(30)
        public DateTime? xud; // timestamp

        /// <summary>
        /// Runs one independent check per string field and cuts any value longer than its width to
        /// that width's first characters, so a 20-character xx keeps its first 16. Null and shorter
        /// values are left as they are, and no padding is added.
        /// </summary>
        public void Normalize()
        {
            if (this.xx != null && this.xx.Length > 16)
            {
                this.xx = this.xx.Substring(0, 16);
            }
            if (this.miesto != null && this.miesto.Length > 10)
            {
                this.miesto = this.miesto.Substring(0, 10);
            }
            if (this.druhvydaja != null && this.druhvydaja.Length > 6)
            {
                this.druhvydaja = this.druhvydaja.Substring(0, 6);
            }
            if (this.px != null && this.px.Length > 1)
            {
                this.px = this.px.Substring(0, 1);
            }
            if (this.xio != null && this.xio.Length > 30)
            {
                this.xio = this.xio.Substring(0, 30);
            }
            if (this.xuo != null && this.xuo.Length > 30)
            {
                this.xuo = this.xuo.Substring(0, 30);
            }
        }
    }
}
