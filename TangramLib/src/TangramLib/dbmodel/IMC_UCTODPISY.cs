/*
 * Holds one table row made mostly of short string columns. Eight of them, uobst through utzhned,
 * share a width of 12. Normalize cuts each string field in place to its noted width. The int and
 * timestamp fields are carried without checks.
 */
using System;

namespace TangramLib.dbmodel
{
    public class IMC_UCTODPISY : IDTO
    {
        public string? xx; // bpchar(6)
        public int? xc; // int4
        public string? nazov; // bpchar(40)
        /// <summary>
        /// uobst, uima, uopr, uodpz, uodpn, uzao, udph and utzhned all use the same limit of 12, so
        /// each is checked against 12 in Normalize.
        /// </summary>
        public string? uobst; // bpchar(12)
        public string? uima; // bpchar(12)
        public string? uopr; // bpchar(12)
        public string? uodpz; // bpchar(12)
        public string? uodpn; // bpchar(12)
        public string? uzao; // bpchar(12)
        public string? udph; // bpchar(12)
        public string? utzhned; // bpchar(12)
        public string? xio; // bpchar(30)
        public string? xuo; // bpchar(30)
        public DateTime? xid; // timestamp
        public DateTime? xud; // timestamp

        /// <summary>
        /// Compares each string field's length with its width and replaces a longer value with its
        /// leading part. Null and shorter values skip the assignment.
        /// </summary>
        public void Normalize()
        {
            if (this.xx != null && this.xx.Length > 6)
            {
                this.xx = this.xx.Substring(0, 6);
            }
            if (this.nazov != null && this.nazov.Length > 40)
            {
                this.nazov = this.nazov.Substring(0, 40);
            }
            // A 15-character uobst becomes its first 12 characters. The remaining three are
            // dropped without notice.
            if (this.uobst != null && this.uobst.Length > 12)
            {
                this.uobst = this.uobst.Substring(0, 12);
            }
            if (this.uima != null && this.uima.Length > 12)
            {
                this.uima = this.uima.Substring(0, 12);
            }
            if (this.uopr != null && this.uopr.Length > 12)
            {
                this.uopr = this.uopr.Substring(0, 12);
            }
            if (this.uodpz != null && this.uodpz.Length > 12)
            {
                this.uodpz = this.uodpz.Substring(0, 12);
            }
            if (this.uodpn != null && this.uodpn.Length > 12)
            {
                this.uodpn = this.uodpn.Substring(0, 12);
            }
            if (this.uzao != null && this.uzao.Length > 12)
            {
                this.uzao = this.uzao.Substring(0, 12);
            }
            if (this.udph != null && this.udph.Length > 12)
            {
                this.udph = this.udph.Substring(0, 12);
            }
            if (this.utzhned != null && this.utzhned.Length > 12)
            {
                this.utzhned = this.utzhned.Substring(0, 12);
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
