/*
 * Holds one record as public fields for SPED_PPL, the smallest SPED_ model: no decimals, counts or
 * cod flag. It keeps only the shared pr_ fields, referencia, vs, vydajne_miesto, popis_tovaru,
 * origxx, firma, pobocka, favxx and flg_sent. Normalize cuts its 19 string fields using the
 * SPED_123K limits for every field the two share, leaves xc, datum, xid, xud and flg_sent as set,
 * and must run after the fields are filled.
 */
using System;

namespace TangramLib.dbmodel
{
    public class SPED_PPL : IDTO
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
        public string vs;
        /// <summary>
        /// vydajne_miesto appears only in this class and keeps 20 characters; a 25-character value
        /// keeps its first 20.
        /// </summary>
        public string vydajne_miesto;
        public string popis_tovaru;
        public string origxx;
        /// <summary>
        /// flg_sent is the only bool here, and it reads false until set.
        /// </summary>
        public bool flg_sent;
        public string firma;
        public string pobocka;
        public string favxx;

        /// <summary>
        /// No check can throw, because Substring(0, limit) runs only when the value is longer than
        /// limit, so the requested range always lies inside the string.
        /// </summary>
        public void Normalize()
        {
            if (xx != null && xx.Length > 16) { xx = xx.Substring(0, 16); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
            if (pr_nazov != null && pr_nazov.Length > 50) { pr_nazov = pr_nazov.Substring(0, 50); }
            if (pr_stat != null && pr_stat.Length > 2) { pr_stat = pr_stat.Substring(0, 2); }
            if (pr_mesto != null && pr_mesto.Length > 50) { pr_mesto = pr_mesto.Substring(0, 50); }
            if (pr_ulica != null && pr_ulica.Length > 50) { pr_ulica = pr_ulica.Substring(0, 50); }
            if (pr_psc != null && pr_psc.Length > 10) { pr_psc = pr_psc.Substring(0, 10); }
            if (pr_osoba != null && pr_osoba.Length > 50) { pr_osoba = pr_osoba.Substring(0, 50); }
            if (pr_email != null && pr_email.Length > 50) { pr_email = pr_email.Substring(0, 50); }
            if (pr_tel != null && pr_tel.Length > 20) { pr_tel = pr_tel.Substring(0, 20); }
            if (referencia != null && referencia.Length > 20) { referencia = referencia.Substring(0, 20); }
            if (vs != null && vs.Length > 50) { vs = vs.Substring(0, 50); }
            if (vydajne_miesto != null && vydajne_miesto.Length > 20) { vydajne_miesto = vydajne_miesto.Substring(0, 20); }
            if (popis_tovaru != null && popis_tovaru.Length > 100) { popis_tovaru = popis_tovaru.Substring(0, 100); }
            if (origxx != null && origxx.Length > 16) { origxx = origxx.Substring(0, 16); }
            if (firma != null && firma.Length > 10) { firma = firma.Substring(0, 10); }
            if (pobocka != null && pobocka.Length > 6) { pobocka = pobocka.Substring(0, 6); }
            if (favxx != null && favxx.Length > 16) { favxx = favxx.Substring(0, 16); }
        }
    }
}
