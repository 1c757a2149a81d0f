/*
 * Holds one record as public fields for SPED_DPD. Compared with SPED_123K it adds mena, karta and
 * three int rozmer fields, and it lacks exw, objem and druh_obalu. Normalize cuts its 22 string
 * fields to fixed maximum lengths and leaves the numbers, datum and the bools cod, karta and
 * flg_sent as set; it must run after the fields are filled.
 */
using System;

namespace TangramLib.dbmodel
{
    public class SPED_DPD : IDTO
    {
        public string xx;
        public int? xc;
        public string xio;
        public DateTime? xid;
        public string xuo;
        public DateTime? xud;
        public DateOnly? datum;
        public string typ_zasielky;
        public long? exp_cdok;
        public string pr_nazov;
        public string pr_osoba;
        public string pr_mesto;
        public string pr_ulica;
        public string pr_psc;
        public string pr_stat;
        public string pr_email;
        public string pr_tel;
        public string referencia;
        public string pozn_prijemca;
        public string pozn_vodic;
        public bool cod;
        public decimal? hodnota;
        public string vs;
        /// <summary>
        /// mena keeps 3 characters, as mena does in SKROZPRAC and SKSTAVY.
        /// </summary>
        public string mena;
        /// <summary>
        /// karta is a plain bool that reads false until set.
        /// </summary>
        public bool karta;
        public int? pocet;
        public decimal? hmotnost;
        /// <summary>
        /// rozmerv, rozmers and rozmerh are nullable ints with no range check, so zero or negative
        /// values pass through Normalize.
        /// </summary>
        public int? rozmerv;
        public int? rozmers;
        public int? rozmerh;
        public string origxx;
        public bool flg_sent;
        public string firma;
        public string pobocka;
        public string favxx;
        public string popis_tovaru;

        /// <summary>
        /// The checks run in a different field order from SPED_123K, but each one reads and writes
        /// only its own field, so the order does not change the result.
        /// </summary>
        public void Normalize()
        {
            if (xx != null && xx.Length > 16) { xx = xx.Substring(0, 16); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
            // typ_zasielky allows three characters here, while SPED_123K keeps one. A
            // three-character value copied there loses its last two.
            if (typ_zasielky != null && typ_zasielky.Length > 3) { typ_zasielky = typ_zasielky.Substring(0, 3); }
            if (pr_nazov != null && pr_nazov.Length > 50) { pr_nazov = pr_nazov.Substring(0, 50); }
            if (pr_osoba != null && pr_osoba.Length > 50) { pr_osoba = pr_osoba.Substring(0, 50); }
            if (pr_mesto != null && pr_mesto.Length > 50) { pr_mesto = pr_mesto.Substring(0, 50); }
            if (pr_ulica != null && pr_ulica.Length > 50) { pr_ulica = pr_ulica.Substring(0, 50); }
            if (pr_psc != null && pr_psc.Length > 10) { pr_psc = pr_psc.Substring(0, 10); }
            if (pr_stat != null && pr_stat.Length > 2) { pr_stat = pr_stat.Substring(0, 2); }
            if (pr_email != null && pr_email.Length > 50) { pr_email = pr_email.Substring(0, 50); }
            if (pr_tel != null && pr_tel.Length > 20) { pr_tel = pr_tel.Substring(0, 20); }
            if (referencia != null && referencia.Length > 20) { referencia = referencia.Substring(0, 20); }
            if (pozn_prijemca != null && pozn_prijemca.Length > 103) { pozn_prijemca = pozn_prijemca.Substring(0, 103); }
            if (pozn_vodic != null && pozn_vodic.Length > 103) { pozn_vodic = pozn_vodic.Substring(0, 103); }
            if (vs != null && vs.Length > 50) { vs = vs.Substring(0, 50); }
            if (mena != null && mena.Length > 3) { mena = mena.Substring(0, 3); }
            if (origxx != null && origxx.Length > 16) { origxx = origxx.Substring(0, 16); }
            if (firma != null && firma.Length > 10) { firma = firma.Substring(0, 10); }
            if (pobocka != null && pobocka.Length > 6) { pobocka = pobocka.Substring(0, 6); }
            if (favxx != null && favxx.Length > 16) { favxx = favxx.Substring(0, 16); }
            // popis_tovaru keeps 100 characters, the same limit used in SPED_123K, SPED_GEIS,
            // SPED_PALEXP and SPED_PPL.
            if (popis_tovaru != null && popis_tovaru.Length > 100) { popis_tovaru = popis_tovaru.Substring(0, 100); }
        }
    }
}
