/*
 * Holds one record as public fields and provides Normalize, which cuts each string field down to
 * its own fixed maximum length in place. Normalize never touches the nullable value fields (int?,
 * decimal?, DateTime?, DateOnly?) or the seven bool flags, so null or any number passes through
 * unchanged. Nothing happens when a field is set. Callers that need the limits met must call
 * Normalize before passing the object on.
 */
using System;

namespace TangramLib.dbmodel
{
    public class SPED_SPS : IDTO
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
        public decimal? hodnota_cod;
        public decimal? hodnota_poj;
        public decimal? hmotnost;
        public string popis_tovaru;
        public string pozn_vodic;
        public string origxx;
        public bool flg_sent;
        public string firma;
        public string pobocka;
        public string favxx;
        public DateOnly? termin;
        public bool cod;
        public bool exw;
        public bool sms;
        public bool eml;
        public bool pho;
        public bool doc;
        public bool sob;

        /// <summary>
        /// Each test checks for null first, so a null field stays null and no exception is thrown.
        /// A string is replaced only when it is longer than its limit, and then it keeps its first
        /// n characters. For example, a pr_stat of "SKX" (3 characters) becomes "SK", while "SK" or
        /// "" is left as it is. The checks do not depend on each other, so their order does not
        /// matter, and a second call changes nothing.
        /// </summary>
        public void Normalize()
        {
            if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
            if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
            if (pr_nazov != null && pr_nazov.Length > 50) pr_nazov = pr_nazov.Substring(0, 50);
            if (pr_stat != null && pr_stat.Length > 2) pr_stat = pr_stat.Substring(0, 2);
            if (pr_mesto != null && pr_mesto.Length > 50) pr_mesto = pr_mesto.Substring(0, 50);
            if (pr_ulica != null && pr_ulica.Length > 50) pr_ulica = pr_ulica.Substring(0, 50);
            if (pr_psc != null && pr_psc.Length > 10) pr_psc = pr_psc.Substring(0, 10);
            if (pr_osoba != null && pr_osoba.Length > 50) pr_osoba = pr_osoba.Substring(0, 50);
            if (pr_email != null && pr_email.Length > 50) pr_email = pr_email.Substring(0, 50);
            if (pr_tel != null && pr_tel.Length > 20) pr_tel = pr_tel.Substring(0, 20);
            if (referencia != null && referencia.Length > 20) referencia = referencia.Substring(0, 20);
            if (popis_tovaru != null && popis_tovaru.Length > 100) popis_tovaru = popis_tovaru.Substring(0, 100);
            // pozn_vodic keeps up to 103 characters, not 100 like popis_tovaru on the line above,
            // so keep the two limits apart when editing.
            if (pozn_vodic != null && pozn_vodic.Length > 103) pozn_vodic = pozn_vodic.Substring(0, 103);
            if (origxx != null && origxx.Length > 16) origxx = origxx.Substring(0, 16);
            if (firma != null && firma.Length > 10) firma = firma.Substring(0, 10);
            if (pobocka != null && pobocka.Length > 6) pobocka = pobocka.Substring(0, 6);
            if (favxx != null && favxx.Length > 16) favxx = favxx.Substring(0, 16);
        }
    }
}
