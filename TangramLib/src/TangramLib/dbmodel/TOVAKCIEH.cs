/*
 * Record with an akcia string, a DateOnly? range (datum_od, datum_do), several 250-character text
 * fields, and b_-prefixed fields that mix strings, an int? mn, three decimal? values, an int?
 * b_kuponkod and a bool. Normalize cuts each string to its own width. It does not check the
 * numbers, the dates or b_opakovanie.
 */
using System;

namespace TangramLib.dbmodel
{
    public class TOVAKCIEH : IDTO
    {
        public string xx;
        public int? xc;
        public string xio;
        public DateTime? xid;
        public string xuo;
        public DateTime? xud;
        public string akcia;
        public string nazov;
        public DateOnly? datum_od;
        public DateOnly? datum_do;
        public string adrtyp;
        public string adresa;
        public string typ;
        public string zakaznik;
        public string odbskupiny;
        public string kupon_maska;
        public decimal? min_hodnota;
        public decimal? min_zobraz;
        public string filter;
        public string b_typ;
        public string b_kod;
        public int? b_mn;
        /// <summary>
        /// b_zlperc, b_zlcena and b_zlsuma are three separate decimal? fields, and Normalize checks
        /// none of them, so any combination of null and set values survives.
        /// </summary>
        public decimal? b_zlperc;
        public decimal? b_zlcena;
        public decimal? b_zlsuma;
        public int? b_kuponkod;
        public string b_kupontext;
        public bool b_opakovanie;

        public void Normalize()
        {
            if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
            if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
            // akcia keeps 8 characters, the same width TOVAKCIE uses for its xx, podm_akcia and
            // bonus_akcia.
            if (akcia != null && akcia.Length > 8) akcia = akcia.Substring(0, 8);
            if (nazov != null && nazov.Length > 40) nazov = nazov.Substring(0, 40);
            if (adrtyp != null && adrtyp.Length > 6) adrtyp = adrtyp.Substring(0, 6);
            if (adresa != null && adresa.Length > 6) adresa = adresa.Substring(0, 6);
            if (typ != null && typ.Length > 1) typ = typ.Substring(0, 1);
            if (zakaznik != null && zakaznik.Length > 3) zakaznik = zakaznik.Substring(0, 3);
            // odbskupiny, filter and b_kupontext share a 250-character limit, and longer values
            // lose their tail.
            if (odbskupiny != null && odbskupiny.Length > 250) odbskupiny = odbskupiny.Substring(0, 250);
            if (kupon_maska != null && kupon_maska.Length > 20) kupon_maska = kupon_maska.Substring(0, 20);
            if (filter != null && filter.Length > 250) filter = filter.Substring(0, 250);
            if (b_typ != null && b_typ.Length > 1) b_typ = b_typ.Substring(0, 1);
            if (b_kod != null && b_kod.Length > 20) b_kod = b_kod.Substring(0, 20);
            if (b_kupontext != null && b_kupontext.Length > 250) b_kupontext = b_kupontext.Substring(0, 250);
        }
    }
}
