/*
 * Holds one table row of mixed strings, dates, decimals and integers, and truncates its string
 * fields to the widths noted beside them. Callers set the fields and then call Normalize, which
 * rewrites only string fields that are too long. Nulls, short strings and all non-string fields
 * come out as they went in. No exception or warning marks a cut, so text beyond a limit is simply
 * dropped.
 */
using System;

namespace TangramLib.dbmodel
{
    public class FO_ZAM : IDTO
    {
        public string? xx; // bpchar(8)
        public string? meno; // bpchar(40)
        public string? str; // bpchar(17)
        public DateOnly? datumz; // date
        public DateOnly? datumk; // date
        public string? prava; // bpchar(10)
        public string? heslo; // bpchar(40)
        public DateOnly? pswexp; // date
        public string? email; // bpchar(50)
        public string? tel; // bpchar(50)
        public string? adresa; // bpchar(250)
        public string? bankucet; // bpchar(34)
        public string? poznamka; // bpchar(250)
        public string? publicmsg; // bpchar(250)
        public string? kartatyp; // bpchar(1)
        /// <summary>
        /// limtd and limtm are decimals, and limjd and limjm are ints. Normalize checks none of
        /// them, so any value, negative ones included, is kept as given.
        /// </summary>
        public decimal? limtd; // numeric
        public decimal? limtm; // numeric
        public int? limjd; // int4
        public int? limjm; // int4
        public string? csjedlo; // bpchar(6)
        public string? csnj; // bpchar(6)
        public string? cstovar; // bpchar(6)
        public string? miesto; // bpchar(10)
        public decimal? kreditmin; // numeric
        public int? xc; // int4
        public string? xio; // bpchar(30)
        public DateTime? xid; // timestamp
        public string? xuo; // bpchar(30)
        public DateTime? xud; // timestamp
        /// <summary>
        /// vmscena is declared after the timestamp fields but is treated like the other int4
        /// fields: Normalize does not touch it.
        /// </summary>
        public int? vmscena; // int4

        /// <summary>
        /// Checks each string field against its width and keeps only the leading characters of a
        /// longer value. The datumz, datumk and pswexp dates are not compared or adjusted.
        /// </summary>
        public void Normalize()
        {
            if (this.xx != null && this.xx.Length > 8)
            {
                this.xx = this.xx.Substring(0, 8);
            }
            if (this.meno != null && this.meno.Length > 40)
            {
                this.meno = this.meno.Substring(0, 40);
            }
            if (this.str != null && this.str.Length > 17)
            {
                this.str = this.str.Substring(0, 17);
            }
            if (this.prava != null && this.prava.Length > 10)
            {
                this.prava = this.prava.Substring(0, 10);
            }
            if (this.heslo != null && this.heslo.Length > 40)
            {
                this.heslo = this.heslo.Substring(0, 40);
            }
            if (this.email != null && this.email.Length > 50)
            {
                this.email = this.email.Substring(0, 50);
            }
            if (this.tel != null && this.tel.Length > 50)
            {
                this.tel = this.tel.Substring(0, 50);
            }
            // adresa, poznamka and publicmsg share a limit of 250. A 300-character address keeps
            // its first 250 characters.
            if (this.adresa != null && this.adresa.Length > 250)
            {
                this.adresa = this.adresa.Substring(0, 250);
            }
            // bankucet is capped at 34 characters. A 40-character value loses its last 6.
            if (this.bankucet != null && this.bankucet.Length > 34)
            {
                this.bankucet = this.bankucet.Substring(0, 34);
            }
            if (this.poznamka != null && this.poznamka.Length > 250)
            {
                this.poznamka = this.poznamka.Substring(0, 250);
            }
            if (this.publicmsg != null && this.publicmsg.Length > 250)
            {
                this.publicmsg = this.publicmsg.Substring(0, 250);
            }
            // kartatyp holds at most one character, so "XY" becomes "X", while an empty string
            // stays empty.
            if (this.kartatyp != null && this.kartatyp.Length > 1)
            {
                this.kartatyp = this.kartatyp.Substring(0, 1);
            }
            if (this.csjedlo != null && this.csjedlo.Length > 6)
            {
                this.csjedlo = this.csjedlo.Substring(0, 6);
            }
            if (this.csnj != null && this.csnj.Length > 6)
            {
                this.csnj = this.csnj.Substring(0, 6);
            }
            if (this.cstovar != null && this.cstovar.Length > 6)
            {
                this.cstovar = this.cstovar.Substring(0, 6);
            }
            if (this.miesto != null && this.miesto.Length > 10)
            {
                this.miesto = this.miesto.Substring(0, 10);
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
