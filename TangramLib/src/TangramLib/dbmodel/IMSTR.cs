/*
 * Holds one table row with three 16-character strings, a decimal percentage and a note. Normalize
 * trims the string fields in place to the widths noted beside them.
 */
using System;

namespace TangramLib.dbmodel
{
    public class IMSTR : IDTO
    {
        public string? xx; // bpchar(16)
        public int? xc; // int4
        public string? xh; // bpchar(16)
        public string? str; // bpchar(16)
        /// <summary>
        /// percento is a nullable decimal. Normalize leaves it unchanged, and no bound or sum
        /// across rows is checked here.
        /// </summary>
        public decimal? percento; // numeric
        public string? poznamka; // bpchar(60)
        public string? xio; // bpchar(30)
        public DateTime? xid; // timestamp
        public string? xuo; // bpchar(30)
        public DateTime? xud; // timestamp

        /// <summary>
        /// Cuts each over-long string to its width, so a 70-character poznamka keeps its first 60.
        /// Null and shorter values are left as they are.
        /// </summary>
        public void Normalize()
        {
            if (this.xx != null && this.xx.Length > 16)
            {
                this.xx = this.xx.Substring(0, 16);
            }
            if (this.xh != null && this.xh.Length > 16)
            {
                this.xh = this.xh.Substring(0, 16);
            }
            if (this.str != null && this.str.Length > 16)
            {
                this.str = this.str.Substring(0, 16);
            }
            if (this.poznamka != null && this.poznamka.Length > 60)
            {
                this.poznamka = this.poznamka.Substring(0, 60);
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
