/*
 * Holds one record as public fields for SPED_PALEXP. It has no exp_cdok or typ_zasielky, and it
 * adds six bools from poistne to vratenie. Normalize cuts its 21 string fields to fixed maximum
 * lengths, several of which are wider than in the other SPED_ classes, and leaves the decimals,
 * pocet, datum and all eight bools as set. It has to run after the fields are filled.
 */
using System;

namespace TangramLib.dbmodel
{
    public class SPED_PALEXP : IDTO
    {
        public string xx;
        public int? xc;
        public string xio;
        public DateTime? xid;
        public string xuo;
        public DateTime? xud;
        public string pr_nazov;
        public string pr_stat;
        public string pr_mesto;
        public string pr_ulica;
        public string pr_psc;
        public string pr_osoba;
        public string pr_email;
        public string pr_tel;
        public DateOnly? datum;
        public string referencia;
        public bool cod;
        public decimal? hodnota;
        public string vs;
        public decimal? hmotnost;
        public decimal? objem;
        public int? pocet;
        public string popis_tovaru;
        public string druh_obalu;
        public string pozn_prijemca;
        public string pozn_vodic;
        public string origxx;
        public bool flg_sent;
        public string firma;
        public string pobocka;
        public string favxx;
        /// <summary>
        /// The six bools from poistne to vratenie read false until set, and Normalize does not
        /// check them.
        /// </summary>
        public bool poistne;
        public bool stojne;
        public bool do10;
        public bool do12;
        public bool notifikacia;
        public bool vratenie;

        public void Normalize()
        {
            if (xx != null && xx.Length > 16) { xx = xx.Substring(0, 16); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
            // pr_nazov and pr_ulica allow 100 characters here against 50 in the other SPED_
            // classes, so a 70-character pr_nazov copied from here into SPED_PPL keeps only its
            // first 50 there.
            if (pr_nazov != null && pr_nazov.Length > 100) { pr_nazov = pr_nazov.Substring(0, 100); }
            if (pr_stat != null && pr_stat.Length > 2) { pr_stat = pr_stat.Substring(0, 2); }
            if (pr_mesto != null && pr_mesto.Length > 50) { pr_mesto = pr_mesto.Substring(0, 50); }
            if (pr_ulica != null && pr_ulica.Length > 100) { pr_ulica = pr_ulica.Substring(0, 100); }
            if (pr_psc != null && pr_psc.Length > 10) { pr_psc = pr_psc.Substring(0, 10); }
            if (pr_osoba != null && pr_osoba.Length > 50) { pr_osoba = pr_osoba.Substring(0, 50); }
            if (pr_email != null && pr_email.Length > 50) { pr_email = pr_email.Substring(0, 50); }
            // pr_tel and referencia both allow 50 characters here, while the other SPED_ classes
            // cut them to 20.
            if (pr_tel != null && pr_tel.Length > 50) { pr_tel = pr_tel.Substring(0, 50); }
            if (referencia != null && referencia.Length > 50) { referencia = referencia.Substring(0, 50); }
            if (vs != null && vs.Length > 50) { vs = vs.Substring(0, 50); }
            if (popis_tovaru != null && popis_tovaru.Length > 100) { popis_tovaru = popis_tovaru.Substring(0, 100); }
            // druh_obalu keeps 1 character here, so "AB", which SPED_123K and SPED_GEIS keep
            // whole, becomes "A".
            if (druh_obalu != null && druh_obalu.Length > 1) { druh_obalu = druh_obalu.Substring(0, 1); }
            if (pozn_prijemca != null && pozn_prijemca.Length > 103) { pozn_prijemca = pozn_prijemca.Substring(0, 103); }
            if (pozn_vodic != null && pozn_vodic.Length > 103) { pozn_vodic = pozn_vodic.Substring(0, 103); }
            if (origxx != null && origxx.Length > 16) { origxx = origxx.Substring(0, 16); }
            if (firma != null && firma.Length > 10) { firma = firma.Substring(0, 10); }
            if (pobocka != null && pobocka.Length > 6) { pobocka = pobocka.Substring(0, 6); }
            if (favxx != null && favxx.Length > 16) { favxx = favxx.Substring(0, 16); }
        }
    }
}
