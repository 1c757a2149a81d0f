/*
 * Record with a DateOnly? range (datum_od, datum_do), a group of podm_-prefixed fields and a group
 * of bonus_-prefixed fields, each mixing strings with decimal? or int? amounts. Normalize cuts
 * each string to its own width and leaves dates, decimals and ints untouched. Nothing here checks
 * that datum_od comes before datum_do, or the sign of any amount.
 */
using System;

namespace TangramLib.dbmodel
{
    public class TOVAKCIE : IDTO
    {
        public string xx;
        public int? xc;
        public string xio;
        public DateTime? xid;
        public string xuo;
        public DateTime? xud;
        public string nazov;
        public DateOnly? datum_od;
        public DateOnly? datum_do;
        public string adrtyp;
        public string adresa;
        public string podm_typ;
        public string podm_zakaznik;
        public string podm_odbskup;
        public decimal? podm_mindoksuma;
        public decimal? podm_mintovsuma;
        public string podm_akcia;
        public string povinny_kod;
        public decimal? povinny_mn;
        public string nepovinne_kody;
        public int? nepovinne_mn;
        public string bonus_typ;
        public string bonus_kod;
        public int? bonus_mn;
        public decimal? bonus_zl;
        public decimal? bonus_cena;
        public string bonus_akcia;

        public void Normalize()
        {
            // xx is limited to 8 characters here, the same width as podm_akcia and bonus_akcia
            // below. In TOVAKCIEH and TOVAKCIER, xx is limited to 16.
            if (xx != null && xx.Length > 8) xx = xx.Substring(0, 8);
            if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
            if (nazov != null && nazov.Length > 40) nazov = nazov.Substring(0, 40);
            if (adrtyp != null && adrtyp.Length > 6) adrtyp = adrtyp.Substring(0, 6);
            if (adresa != null && adresa.Length > 6) adresa = adresa.Substring(0, 6);
            // podm_typ and, further down, bonus_typ keep only their first character.
            if (podm_typ != null && podm_typ.Length > 1) podm_typ = podm_typ.Substring(0, 1);
            if (podm_zakaznik != null && podm_zakaznik.Length > 3) podm_zakaznik = podm_zakaznik.Substring(0, 3);
            if (podm_odbskup != null && podm_odbskup.Length > 6) podm_odbskup = podm_odbskup.Substring(0, 6);
            if (podm_akcia != null && podm_akcia.Length > 8) podm_akcia = podm_akcia.Substring(0, 8);
            if (povinny_kod != null && povinny_kod.Length > 20) povinny_kod = povinny_kod.Substring(0, 20);
            // nepovinne_kody is a single string of up to 250 characters, and anything longer is
            // cut at exactly that point, even mid-value.
            if (nepovinne_kody != null && nepovinne_kody.Length > 250) nepovinne_kody = nepovinne_kody.Substring(0, 250);
            if (bonus_typ != null && bonus_typ.Length > 1) bonus_typ = bonus_typ.Substring(0, 1);
            if (bonus_kod != null && bonus_kod.Length > 20) bonus_kod = bonus_kod.Substring(0, 20);
            if (bonus_akcia != null && bonus_akcia.Length > 8) bonus_akcia = bonus_akcia.Substring(0, 8);
        }
    }
}
