/*
 * Flat record made of many string, decimal?, int?, DateOnly? and bool fields. Unlike most of its
 * neighbours, it has no xc, xio, xid, xuo or xud fields. Normalize cuts every string field to its
 * own width and leaves every other field as given, so null amounts and dates survive it.
 */
using System;

namespace TangramLib.dbmodel
{
    public class STAT_PREDAJ : IDTO
    {
        /// <summary>
        /// druhdok/cdok, odruh/ocdok and ddruh/dcdok are named in matching pairs, but only dcdok is
        /// a string (cut to 12 characters); cdok and ocdok are int? and are never checked.
        /// </summary>
        public string druhdok;
        public int? cdok;
        public DateOnly? datum;
        public string uo;
        public bool info_flag;
        public string sklad;
        public string kod;
        public string kategoria;
        public decimal? nadcena;
        public string zl_typ;
        public decimal? zl_t;
        public decimal? zlava;
        public decimal? uc_cenn;
        public decimal? uc_bdph;
        public decimal? uc_sdph;
        public decimal? uc_suma;
        public decimal? sadzba_dph;
        public string censkup;
        public decimal? mnv;
        public string akcia;
        public string popis;
        public string str;
        public string zak;
        public string kp;
        public string skladnik;
        public DateOnly? d_vysklad;
        public int? t_vysklad;
        public decimal? mnbal;
        public decimal? mnpal;
        public decimal? mn2;
        public decimal? mnhm;
        public decimal? mnobj;
        public decimal? mnjedn;
        public string dkatg;
        public string ddruh;
        public string dcdok;
        public string firma;
        public string pobocka;
        public string trasa;
        public string odruh;
        public int? ocdok;
        public string fstat;
        public string fkraj;
        public string fokres;
        public string fmesto;
        public string fkluc1;
        public string fkluc2;
        public string fkluc3;
        public string fskalias;
        public string fodbskup;
        /// <summary>
        /// ch_bdph, like every decimal? above it, is not checked by Normalize, so sign and scale
        /// are whatever the caller set.
        /// </summary>
        public decimal? ch_bdph;

        /// <summary>
        /// Null fields are skipped. Fields with a width of 1 (kategoria, zl_typ, dkatg) keep only
        /// their first character, so "AB" becomes "A". Empty strings and strings at or under their
        /// limit stay as they are.
        /// </summary>
        public void Normalize()
        {
            if (druhdok != null && druhdok.Length > 6) druhdok = druhdok.Substring(0, 6);
            if (uo != null && uo.Length > 6) uo = uo.Substring(0, 6);
            if (sklad != null && sklad.Length > 3) sklad = sklad.Substring(0, 3);
            if (kod != null && kod.Length > 20) kod = kod.Substring(0, 20);
            if (kategoria != null && kategoria.Length > 1) kategoria = kategoria.Substring(0, 1);
            if (zl_typ != null && zl_typ.Length > 1) zl_typ = zl_typ.Substring(0, 1);
            if (censkup != null && censkup.Length > 6) censkup = censkup.Substring(0, 6);
            if (akcia != null && akcia.Length > 8) akcia = akcia.Substring(0, 8);
            // popis has the widest limit in this record at 250 characters; every other string here
            // is 40 or fewer.
            if (popis != null && popis.Length > 250) popis = popis.Substring(0, 250);
            if (str != null && str.Length > 16) str = str.Substring(0, 16);
            if (zak != null && zak.Length > 16) zak = zak.Substring(0, 16);
            if (kp != null && kp.Length > 16) kp = kp.Substring(0, 16);
            if (skladnik != null && skladnik.Length > 10) skladnik = skladnik.Substring(0, 10);
            if (dkatg != null && dkatg.Length > 1) dkatg = dkatg.Substring(0, 1);
            if (ddruh != null && ddruh.Length > 6) ddruh = ddruh.Substring(0, 6);
            if (dcdok != null && dcdok.Length > 12) dcdok = dcdok.Substring(0, 12);
            if (firma != null && firma.Length > 10) firma = firma.Substring(0, 10);
            if (pobocka != null && pobocka.Length > 6) pobocka = pobocka.Substring(0, 6);
            if (trasa != null && trasa.Length > 10) trasa = trasa.Substring(0, 10);
            if (odruh != null && odruh.Length > 6) odruh = odruh.Substring(0, 6);
            // fstat, fkraj and fokres keep 2 characters, fmesto keeps 40, and fkluc1, fkluc2,
            // fkluc3, fskalias and fodbskup keep 6 each.
            if (fstat != null && fstat.Length > 2) fstat = fstat.Substring(0, 2);
            if (fkraj != null && fkraj.Length > 2) fkraj = fkraj.Substring(0, 2);
            if (fokres != null && fokres.Length > 2) fokres = fokres.Substring(0, 2);
            if (fmesto != null && fmesto.Length > 40) fmesto = fmesto.Substring(0, 40);
            if (fkluc1 != null && fkluc1.Length > 6) fkluc1 = fkluc1.Substring(0, 6);
            if (fkluc2 != null && fkluc2.Length > 6) fkluc2 = fkluc2.Substring(0, 6);
            if (fkluc3 != null && fkluc3.Length > 6) fkluc3 = fkluc3.Substring(0, 6);
            if (fskalias != null && fskalias.Length > 6) fskalias = fskalias.Substring(0, 6);
            if (fodbskup != null && fodbskup.Length > 6) fodbskup = fodbskup.Substring(0, 6);
        }
    }
}
