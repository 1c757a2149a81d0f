/*
 * Holds one table row of strings, a date, many decimal amounts, integers and a bool. Normalize
 * trims string fields in place to the widths noted beside them. Amounts such as bezdph, dph and
 * suma are stored independently. Nothing here computes one from another or checks them for
 * consistency.
 */
using System;

namespace TangramLib.dbmodel
{
    public class IMPOHYBY : IDTO
    {
        public string? xx; // bpchar(16)
        public int? xc; // int4
        public string? xh; // bpchar(16)
        /// <summary>
        /// pohybn is an int stored alongside the one-character pohyb string. Only pohyb is
        /// truncated.
        /// </summary>
        public int? pohybn; // int4
        public string? pohyb; // bpchar(1)
        public string? forma; // bpchar(1)
        public string? druhvyrad; // bpchar(6)
        public DateOnly? datum; // date
        public string? fy; // bpchar(6)
        public string? doklad; // bpchar(20)
        /// <summary>
        /// The decimal fields from bezdph to odpneupl, and cv_opru and cv_oprd, carry no limits,
        /// and Normalize does not touch them.
        /// </summary>
        public decimal? bezdph; // numeric
        public decimal? dph; // numeric
        public decimal? k_dph; // numeric
        public decimal? suma; // numeric
        public decimal? z_dph; // numeric
        public decimal? odpis; // numeric
        public decimal? odpisn; // numeric
        /// <summary>
        /// odpprerus is a non-nullable bool and reads false unless set.
        /// </summary>
        public bool odpprerus; // bool
        public decimal? delta; // numeric
        public decimal? odpisp; // numeric
        public decimal? odpneupl; // numeric
        public string? str; // bpchar(16)
        public string? zak; // bpchar(16)
        public string? kp; // bpchar(16)
        public string? zam; // bpchar(10)
        /// <summary>
        /// miesto here is capped at 8, so a 12-character value keeps only its first 8.
        /// </summary>
        public string? miesto; // bpchar(8)
        public string? poznamka; // bpchar(60)
        public int? pocetcyklov; // int4
        public int? predlzenie; // int4
        public decimal? cv_opru; // numeric
        public decimal? cv_oprd; // numeric
        public string? xio; // bpchar(30)
        public DateTime? xid; // timestamp
        public string? xuo; // bpchar(30)
        public DateTime? xud; // timestamp
        /// <summary>
        /// origmodul allows 3 characters in this class, and origxx allows 16.
        /// </summary>
        public string? origmodul; // bpchar(3)
        public string? origxx; // bpchar(16)

        /// <summary>
        /// Checks each string field against its width and replaces a longer value with its first
        /// characters. Null and short values keep their reference unchanged.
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
            if (this.pohyb != null && this.pohyb.Length > 1)
            {
                this.pohyb = this.pohyb.Substring(0, 1);
            }
            if (this.forma != null && this.forma.Length > 1)
            {
                this.forma = this.forma.Substring(0, 1);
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
            if (this.str != null && this.str.Length > 16)
            {
                this.str = this.str.Substring(0, 16);
            }
            if (this.zak != null && this.zak.Length > 16)
            {
                this.zak = this.zak.Substring(0, 16);
            }
            if (this.kp != null && this.kp.Length > 16)
            {
                this.kp = this.kp.Substring(0, 16);
            }
            if (this.zam != null && this.zam.Length > 10)
            {
                this.zam = this.zam.Substring(0, 10);
            }
            // A 10-character miesto becomes its first 8 characters.
            if (this.miesto != null && this.miesto.Length > 8)
            {
                this.miesto = this.miesto.Substring(0, 8);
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
            // origmodul "ABCD" becomes "ABC" under its limit of 3.
            if (this.origmodul != null && this.origmodul.Length > 3)
            {
                this.origmodul = this.origmodul.Substring(0, 3);
            }
            if (this.origxx != null && this.origxx.Length > 16)
            {
                this.origxx = this.origxx.Substring(0, 16);
            }
        }
    }
}
