/*
 * Holds one table row with a date, a cycle count and a short note. Normalize trims string fields
 * in place to the widths noted beside them.
 */
using System;

namespace TangramLib.dbmodel
{
    public class IMFORMY : IDTO
    {
        public string? xx; // bpchar(16)
        public int? xc; // int4
        public string? xh; // bpchar(16)
        public DateOnly? datum; // date
        public int? pocetcyklov; // int4
        public string? poznamka; // bpchar(60)
        public string? xio; // bpchar(30)
        public DateTime? xid; // timestamp
        public string? xuo; // bpchar(30)
        public DateTime? xud; // timestamp

        /// <summary>
        /// Truncates xx, xh, poznamka, xio and xuo when they are too long. For example, a
        /// 64-character poznamka keeps its first 60. The date and pocetcyklov are not touched.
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
