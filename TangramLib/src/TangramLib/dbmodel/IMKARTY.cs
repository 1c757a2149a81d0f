/*
 * Holds one wide table row of text, codes, dates, a percentage and a bool. Normalize trims each
 * string field in place to the width noted beside it. It checks each field on its own, so the
 * number of fields makes no difference to how a single field is handled. Dates, numbers and the
 * bool are never changed by it.
 */
using System;

namespace TangramLib.dbmodel
{
    public class IMKARTY : IDTO
    {
        public string? xx; // bpchar(16)
        public int? xc; // int4
        public string? nazov; // bpchar(60)
        public string? popis; // bpchar(250)
        public string? kategoria; // bpchar(1)
        public string? druh; // bpchar(12)
        public string? typ; // bpchar(12)
        public string? klasprod; // bpchar(10)
        /// <summary>
        /// odpskupina is a nullable int and is not included in Normalize.
        /// </summary>
        public int? odpskupina; // int4
        public string? odpsposob; // bpchar(1)
        public string? doplan; // bpchar(6)
        public string? odpuctov; // bpchar(6)
        /// <summary>
        /// odpplan here is a 6-character string, the same width as doplan, odpuctov, ifrsuct and
        /// ifrsplan, and each is cut to 6.
        /// </summary>
        public string? odpplan; // bpchar(6)
        /// <summary>
        /// odpperc is a nullable decimal with no range check, so values below zero or above 100 are
        /// kept as given.
        /// </summary>
        public decimal? odpperc; // numeric
        public string? ucet; // bpchar(12)
        public string? str; // bpchar(16)
        public string? zak; // bpchar(16)
        public string? kp; // bpchar(16)
        public string? zam; // bpchar(10)
        public string? uzivatel; // bpchar(8)
        public string? miesto; // bpchar(12)
        public DateOnly? d_zarad; // date
        public DateOnly? d_vyrad; // date
        public DateOnly? d_zaruka; // date
        public string? vyrobca; // bpchar(10)
        public string? vyrcis; // bpchar(40)
        public string? dodavatel; // bpchar(10)
        public string? servis; // bpchar(10)
        public string? poznamka; // bpchar(2000)
        public string? ifrsuct; // bpchar(6)
        public string? ifrsplan; // bpchar(6)
        /// <summary>
        /// f_dovyrad is a non-nullable bool, so it reads false until set.
        /// </summary>
        public bool f_dovyrad; // bool
        public string? xio; // bpchar(30)
        public DateTime? xid; // timestamp
        public string? xuo; // bpchar(30)
        public DateTime? xud; // timestamp
        /// <summary>
        /// xp is declared after the timestamps, and Normalize checks it last, with a limit of 6.
        /// </summary>
        public string? xp; // bpchar(6)

        /// <summary>
        /// Runs a separate length check for every string field and keeps only the leading
        /// characters of an over-long value. The d_zarad, d_vyrad and d_zaruka dates are not
        /// compared with one another.
        /// </summary>
        public void Normalize()
        {
            if (this.xx != null && this.xx.Length > 16)
            {
                this.xx = this.xx.Substring(0, 16);
            }
            if (this.nazov != null && this.nazov.Length > 60)
            {
                this.nazov = this.nazov.Substring(0, 60);
            }
            if (this.popis != null && this.popis.Length > 250)
            {
                this.popis = this.popis.Substring(0, 250);
            }
            // kategoria keeps one character, so "AB" becomes "A" and an empty string stays empty.
            if (this.kategoria != null && this.kategoria.Length > 1)
            {
                this.kategoria = this.kategoria.Substring(0, 1);
            }
            if (this.druh != null && this.druh.Length > 12)
            {
                this.druh = this.druh.Substring(0, 12);
            }
            if (this.typ != null && this.typ.Length > 12)
            {
                this.typ = this.typ.Substring(0, 12);
            }
            if (this.klasprod != null && this.klasprod.Length > 10)
            {
                this.klasprod = this.klasprod.Substring(0, 10);
            }
            if (this.odpsposob != null && this.odpsposob.Length > 1)
            {
                this.odpsposob = this.odpsposob.Substring(0, 1);
            }
            if (this.doplan != null && this.doplan.Length > 6)
            {
                this.doplan = this.doplan.Substring(0, 6);
            }
            if (this.odpuctov != null && this.odpuctov.Length > 6)
            {
                this.odpuctov = this.odpuctov.Substring(0, 6);
            }
            if (this.odpplan != null && this.odpplan.Length > 6)
            {
                this.odpplan = this.odpplan.Substring(0, 6);
            }
            if (this.ucet != null && this.ucet.Length > 12)
            {
                this.ucet = this.ucet.Substring(0, 12);
            }
            // str, zak and kp share a limit of 16. An 18-character zak keeps its first 16.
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
            // uzivatel has the smallest multi-character limit here, 8, so a 10-character value
            // loses its last 2.
            if (this.uzivatel != null && this.uzivatel.Length > 8)
            {
                this.uzivatel = this.uzivatel.Substring(0, 8);
            }
            if (this.miesto != null && this.miesto.Length > 12)
            {
                this.miesto = this.miesto.Substring(0, 12);
            }
            if (this.vyrobca != null && this.vyrobca.Length > 10)
            {
                this.vyrobca = this.vyrobca.Substring(0, 10);
            }
            if (this.vyrcis != null && this.vyrcis.Length > 40)
            {
                this.vyrcis = this.vyrcis.Substring(0, 40);
            }
            if (this.dodavatel != null && this.dodavatel.Length > 10)
            {
                this.dodavatel = this.dodavatel.Substring(0, 10);
            }
            if (this.servis != null && this.servis.Length > 10)
            {
                this.servis = this.servis.Substring(0, 10);
            }
            // poznamka allows up to 2000 characters, and a longer text keeps its first 2000
            // without error.
            if (this.poznamka != null && this.poznamka.Length > 2000)
            {
                this.poznamka = this.poznamka.Substring(0, 2000);
            }
            if (this.ifrsuct != null && this.ifrsuct.Length > 6)
            {
                this.ifrsuct = this.ifrsuct.Substring(0, 6);
            }
            if (this.ifrsplan != null && this.ifrsplan.Length > 6)
            {
                this.ifrsplan = this.ifrsplan.Substring(0, 6);
            }
            if (this.xio != null && this.xio.Length > 30)
            {
                this.xio = this.xio.Substring(0, 30);
            }
            if (this.xuo != null && this.xuo.Length > 30)
            {
                this.xuo = this.xuo.Substring(0, 30);
            }
            if (this.xp != null && this.xp.Length > 6)
            {
                this.xp = this.xp.Substring(0, 6);
            }
        }
    }
}
