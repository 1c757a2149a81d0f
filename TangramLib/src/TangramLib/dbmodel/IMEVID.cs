/*
 * Holds one table row describing an item with dates, prices, a count and text fields. Normalize
 * trims string fields in place to the widths noted beside them. The prices and dates pass through
 * unchanged. The method does not relate cenanad, bezdph and dph to one another.
 */
using System;

namespace TangramLib.dbmodel
{
    public class IMEVID : IDTO
    {
        public string? xx; // bpchar(12)
        public int? xc; // int4
        public string? nazov; // bpchar(60)
        public string? dodavatel; // bpchar(10)
        public DateOnly? d_nadob; // date
        public string? doklnad; // bpchar(50)
        public string? sposnad; // bpchar(1)
        /// <summary>
        /// cenanad, bezdph and dph are separate nullable decimals. None of them is derived from the
        /// others here, and Normalize leaves all three alone.
        /// </summary>
        public decimal? cenanad; // numeric
        public decimal? bezdph; // numeric
        public decimal? dph; // numeric
        /// <summary>
        /// pocet is a nullable int with no range check, so zero or negative values are kept.
        /// </summary>
        public int? pocet; // int4
        public string? ucet; // bpchar(12)
        public DateOnly? d_zarad; // date
        public DateOnly? d_prevz; // date
        public string? str; // bpchar(16)
        public string? miesto; // bpchar(12)
        public string? zam; // bpchar(10)
        public DateOnly? d_vyrad; // date
        public string? sposvyr; // bpchar(1)
        /// <summary>
        /// poznamka allows up to 2000 characters, and a longer text keeps its first 2000.
        /// </summary>
        public string? poznamka; // bpchar(2000)
        public string? xio; // bpchar(30)
        public DateTime? xid; // timestamp
        public string? xuo; // bpchar(30)
        public DateTime? xud; // timestamp

        /// <summary>
        /// Cuts each string field that is longer than its width to its leading characters. The date
        /// fields d_nadob, d_zarad, d_prevz and d_vyrad are not checked or ordered.
        /// </summary>
        public void Normalize()
        {
            if (this.xx != null && this.xx.Length > 12)
            {
                this.xx = this.xx.Substring(0, 12);
            }
            if (this.nazov != null && this.nazov.Length > 60)
            {
                this.nazov = this.nazov.Substring(0, 60);
            }
            if (this.dodavatel != null && this.dodavatel.Length > 10)
            {
                this.dodavatel = this.dodavatel.Substring(0, 10);
            }
            if (this.doklnad != null && this.doklnad.Length > 50)
            {
                this.doklnad = this.doklnad.Substring(0, 50);
            }
            // sposnad and sposvyr each keep at most one character, so a longer value is reduced to
            // its first character.
            if (this.sposnad != null && this.sposnad.Length > 1)
            {
                this.sposnad = this.sposnad.Substring(0, 1);
            }
            if (this.ucet != null && this.ucet.Length > 12)
            {
                this.ucet = this.ucet.Substring(0, 12);
            }
            if (this.str != null && this.str.Length > 16)
            {
                this.str = this.str.Substring(0, 16);
            }
            if (this.miesto != null && this.miesto.Length > 12)
            {
                this.miesto = this.miesto.Substring(0, 12);
            }
            if (this.zam != null && this.zam.Length > 10)
            {
                this.zam = this.zam.Substring(0, 10);
            }
            if (this.sposvyr != null && this.sposvyr.Length > 1)
            {
                this.sposvyr = this.sposvyr.Substring(0, 1);
            }
            if (this.poznamka != null && this.poznamka.Length > 2000)
            {
                this.poznamka = this.poznamka.Substring(0, 2000);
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
