/*
 * Holds one table row with planned and actual dates, an amount, an invoice string and a long
 * description. Normalize trims string fields in place to the widths noted beside them. The dates
 * and the amount stay as set.
 */
using System;

namespace TangramLib.dbmodel
{
    public class IMSERVIS : IDTO
    {
        public string? xx; // bpchar(16)
        public int? xc; // int4
        public string? xh; // bpchar(16)
        public string? druh; // bpchar(6)
        public DateOnly? d_plan; // date
        /// <summary>
        /// n_plan is a nullable int. Normalize does not check it against d_plan or any other field.
        /// </summary>
        public int? n_plan; // int4
        public DateOnly? datum; // date
        public decimal? suma; // numeric
        public string? faktura; // bpchar(20)
        public string? popis; // bpchar(2000)
        public string? xio; // bpchar(30)
        public DateTime? xid; // timestamp
        public string? xuo; // bpchar(30)
        public DateTime? xud; // timestamp

        /// <summary>
        /// Truncates each string field that is longer than its width, so a 25-character faktura
        /// keeps its first 20. The d_plan and datum dates are not compared.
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
            if (this.druh != null && this.druh.Length > 6)
            {
                this.druh = this.druh.Substring(0, 6);
            }
            if (this.faktura != null && this.faktura.Length > 20)
            {
                this.faktura = this.faktura.Substring(0, 20);
            }
            if (this.popis != null && this.popis.Length > 2000)
            {
                this.popis = this.popis.Substring(0, 2000);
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
