/*
 * Carries one table row of strings, a date, decimal amounts, a bool and integers. Normalize trims
 * only the string fields, in place, to the widths noted beside them. The decimal amounts, the date
 * and the counts are never rounded, limited or otherwise altered.
 */
using System;

namespace TangramLib.dbmodel
{
    public class IMDAN : IDTO
    {
        public string? xx; // bpchar(16)
        public int? xc; // int4
        public string? xh; // bpchar(16)
        public string? pohyb; // bpchar(1)
        public string? druhvyrad; // bpchar(6)
        public DateOnly? datum; // date
        public string? fy; // bpchar(6)
        public string? doklad; // bpchar(20)
        /// <summary>
        /// suma through delta are nullable decimals that Normalize never touches, so any precision
        /// assigned here is kept in the object.
        /// </summary>
        public decimal? suma; // numeric
        public decimal? sumazar; // numeric
        public decimal? sumatz; // numeric
        public decimal? sumacv; // numeric
        public decimal? odpisvyp; // numeric
        public decimal? odpismax; // numeric
        public decimal? odpis; // numeric
        public decimal? odpisn; // numeric
        /// <summary>
        /// prerusenie is a non-nullable bool and reads false until set.
        /// </summary>
        public bool prerusenie; // bool
        public decimal? suma_prerus; // numeric
        public decimal? suma_neupl; // numeric
        public decimal? delta; // numeric
        public int? pocetcyklov; // int4
        public string? poznamka; // bpchar(60)
        public string? xio; // bpchar(30)
        public DateTime? xid; // timestamp
        public string? xuo; // bpchar(30)
        public DateTime? xud; // timestamp

        /// <summary>
        /// Each check truncates one string field independently, so one over-long field does not
        /// affect the others.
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
            // pohyb keeps one character, so "AB" becomes "A".
            if (this.pohyb != null && this.pohyb.Length > 1)
            {
                this.pohyb = this.pohyb.Substring(0, 1);
            }
            if (this.druhvyrad != null && this.druhvyrad.Length > 6)
            {
                this.druhvyrad = this.druhvyrad.Substring(0, 6);
            }
            if (this.fy != null && this.fy.Length > 6)
            {
                this.fy = this.fy.Substring(0, 6);
            }
            if (this.doklad != null && this.doklad.Length > 20)
            {
                this.doklad = this.doklad.Substring(0, 20);
            }
            // poznamka here is capped at 60, and a 70-character note keeps its first 60
            // characters.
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
