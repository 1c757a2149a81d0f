/*
 * Declares plain record types made of public nullable fields, each with a Normalize method that
 * shortens its string fields to fixed maximum lengths in place. Normalize reads and writes only
 * the instance's own fields. A null string stays null, a string at or under its cap is unchanged,
 * and a longer string keeps only its leading characters. Numeric, DateTime, DateOnly and bool
 * fields pass through untouched, so nothing here checks ranges, signs or date order. Each step
 * caps one field on its own, so the order of the steps inside a Normalize does not matter, and a
 * second call changes nothing.
 */
using System;

namespace TangramLib.dbmodel
{
    /// <summary>
    /// TOVARY has the most fields in this file, and its Normalize caps every string field it
    /// declares. Its decimals, ints, longs, dates and bools keep whatever the caller stored,
    /// including null or negative values.
    /// </summary>
    public class TOVARY : IDTO
    {
        public string? xx;
        public int? xc;
        public string? xio;
        /// <summary>
        /// xid and xud are DateTime? here and in every other type that declares them, so they can
        /// carry a time of day, unlike the DateOnly? fields elsewhere in this file.
        /// </summary>
        public DateTime? xid;
        public string? xuo;
        public DateTime? xud;
        public string? nazov;
        public string? uct;
        public string? druh;
        public string? kategoria;
        public string? prodskup;
        public string? dodavatel;
        public string? dodavatelia;
        public string? vyrobca;
        public decimal? cenakalk;
        public string? menakalk;
        public int? naklkalk;
        public decimal? sadzba_dph;
        /// <summary>
        /// mjcele is a plain bool, unlike the nullable fields around it, so a new TOVARY reads
        /// false here rather than null; the same holds for every non-nullable bool in this file.
        /// </summary>
        public bool mjcele;
        public string? mj;
        public string? mj2;
        public decimal? mj2koef;
        public string? jmj;
        public decimal? jkoef;
        public decimal? netto_koef;
        public decimal? jhm;
        public decimal? jobj;
        public int? subkarton;
        /// <summary>
        /// balenie is an int? in TOVARY but a one-character string in TOVBARCODE, so a value cannot
        /// move between the two fields without a conversion.
        /// </summary>
        public int? balenie;
        /// <summary>
        /// vrstva and paleta are long? while the neighbouring count fields are int?, so only these
        /// two can hold values beyond the int range.
        /// </summary>
        public long? vrstva;
        public long? paleta;
        public string? mjbal;
        public string? mjpal;
        public string? nazovplu;
        public int? plu;
        public string? obal;
        public string? prepravka;
        public int? zaruka;
        public int? zardni;
        public string? zarzlav;
        public int? minexp_prijem;
        public string? certifikat;
        public string? part_no;
        public string? klasifikacia;
        public bool vyrcislo;
        public string? flg_rs;
        public bool flg_eshop;
        public string? flg_track;
        public string? flg_jedlososebou;
        public bool neaktivna;
        public string? pozn;
        public string? spotrdan;
        public string? znacka;
        public string? colsadz;
        public decimal? dkoef;
        public string? povod;
        public string? ean;
        public string? eanbal;
        public string? eany;
        public decimal? alkohol;
        public decimal? recpopl;
        public decimal? vk_rnciast;
        public decimal? vk_rncelk;
        public bool vk_rnkalk;
        public decimal? vk_ckciast;
        public decimal? vk_cenakalk;
        public decimal? vk_cenaodp;
        public decimal? vk_percodp;
        public decimal? vk_davka;
        public bool vk_rekalk;
        public int? zasint;
        public int? povsort;
        public string? kv_td;
        public string? fo_menu;
        public string? fo_alergeny;
        public string? fo_hmotnost;
        public string? zlozenie;
        public string? ekasa_ktg;
        public string? ekasa_dph0;
        public string? varovanie;
        public string? f_100g;
        public bool f_interna;
        public string? spedicia;
        public string? lokacia;
        public bool f_cena30hide;
        /// <summary>
        /// Each step compares Length with the cap before calling Substring, because Substring(0, n)
        /// on a string shorter than n would throw. For example, a nazov of 150 characters is left
        /// alone, while one of 230 keeps its first 200.
        /// </summary>
        public void Normalize()
        {
            // xx keeps 20 chars here, as in TOVPROMOH. The xx of the other records in this file keeps 16 or fewer.
            if ((xx != null) && (xx.Length > 20)) { xx = xx.Substring(0, 20); }
            if ((xio != null) && (xio.Length > 30)) { xio = xio.Substring(0, 30); }
            if ((xuo != null) && (xuo.Length > 30)) { xuo = xuo.Substring(0, 30); }
            // nazov keeps 200 characters in TOVARY, while the nazov fields of the other types here
            // are capped at 40, 60 or 120.
            if ((nazov != null) && (nazov.Length > 200)) { nazov = nazov.Substring(0, 200); }
            if ((uct != null) && (uct.Length > 6)) { uct = uct.Substring(0, 6); }
            if ((druh != null) && (druh.Length > 6)) { druh = druh.Substring(0, 6); }
            // One-character caps such as kategoria keep only the first character, so "AB" becomes
            // "A". An empty string stays empty because its length 0 is not above 1.
            if ((kategoria != null) && (kategoria.Length > 1)) { kategoria = kategoria.Substring(0, 1); }
            if ((prodskup != null) && (prodskup.Length > 20)) { prodskup = prodskup.Substring(0, 20); }
            if ((dodavatel != null) && (dodavatel.Length > 10)) { dodavatel = dodavatel.Substring(0, 10); }
            // dodavatelia and eany take up to 250 characters, far more than the caps of dodavatel
            // (10) and ean (16) near them.
            if ((dodavatelia != null) && (dodavatelia.Length > 250)) { dodavatelia = dodavatelia.Substring(0, 250); }
            if ((vyrobca != null) && (vyrobca.Length > 10)) { vyrobca = vyrobca.Substring(0, 10); }
            // menakalk keeps three characters, the same cap UCTPLANR puts on mena.
            if ((menakalk != null) && (menakalk.Length > 3)) { menakalk = menakalk.Substring(0, 3); }
            if ((mj != null) && (mj.Length > 3)) { mj = mj.Substring(0, 3); }
            if ((mj2 != null) && (mj2.Length > 3)) { mj2 = mj2.Substring(0, 3); }
            if ((jmj != null) && (jmj.Length > 3)) { jmj = jmj.Substring(0, 3); }
            if ((mjbal != null) && (mjbal.Length > 3)) { mjbal = mjbal.Substring(0, 3); }
            if ((mjpal != null) && (mjpal.Length > 3)) { mjpal = mjpal.Substring(0, 3); }
            if ((nazovplu != null) && (nazovplu.Length > 60)) { nazovplu = nazovplu.Substring(0, 60); }
            if ((obal != null) && (obal.Length > 20)) { obal = obal.Substring(0, 20); }
            if ((prepravka != null) && (prepravka.Length > 20)) { prepravka = prepravka.Substring(0, 20); }
            if ((zarzlav != null) && (zarzlav.Length > 6)) { zarzlav = zarzlav.Substring(0, 6); }
            if ((certifikat != null) && (certifikat.Length > 12)) { certifikat = certifikat.Substring(0, 12); }
            if ((part_no != null) && (part_no.Length > 25)) { part_no = part_no.Substring(0, 25); }
            if ((klasifikacia != null) && (klasifikacia.Length > 24)) { klasifikacia = klasifikacia.Substring(0, 24); }
            if ((flg_rs != null) && (flg_rs.Length > 4)) { flg_rs = flg_rs.Substring(0, 4); }
            if ((flg_track != null) && (flg_track.Length > 1)) { flg_track = flg_track.Substring(0, 1); }
            if ((flg_jedlososebou != null) && (flg_jedlososebou.Length > 1)) { flg_jedlososebou = flg_jedlososebou.Substring(0, 1); }
            // pozn and zlozenie share the largest cap in TOVARY, 2000 characters. That is the same
            // cap TOVPROMOH gives flttovar and fltfirma.
            if ((pozn != null) && (pozn.Length > 2000)) { pozn = pozn.Substring(0, 2000); }
            if ((spotrdan != null) && (spotrdan.Length > 6)) { spotrdan = spotrdan.Substring(0, 6); }
            if ((znacka != null) && (znacka.Length > 10)) { znacka = znacka.Substring(0, 10); }
            if ((colsadz != null) && (colsadz.Length > 10)) { colsadz = colsadz.Substring(0, 10); }
            if ((povod != null) && (povod.Length > 2)) { povod = povod.Substring(0, 2); }
            // ean and eanbal are cut at 16 characters, the same cap TOVBARCODE puts on barcode.
            if ((ean != null) && (ean.Length > 16)) { ean = ean.Substring(0, 16); }
            if ((eanbal != null) && (eanbal.Length > 16)) { eanbal = eanbal.Substring(0, 16); }
            if ((eany != null) && (eany.Length > 250)) { eany = eany.Substring(0, 250); }
            if ((kv_td != null) && (kv_td.Length > 2)) { kv_td = kv_td.Substring(0, 2); }
            if ((fo_menu != null) && (fo_menu.Length > 1)) { fo_menu = fo_menu.Substring(0, 1); }
            if ((fo_alergeny != null) && (fo_alergeny.Length > 30)) { fo_alergeny = fo_alergeny.Substring(0, 30); }
            if ((fo_hmotnost != null) && (fo_hmotnost.Length > 30)) { fo_hmotnost = fo_hmotnost.Substring(0, 30); }
            if ((zlozenie != null) && (zlozenie.Length > 2000)) { zlozenie = zlozenie.Substring(0, 2000); }
            if ((ekasa_ktg != null) && (ekasa_ktg.Length > 1)) { ekasa_ktg = ekasa_ktg.Substring(0, 1); }
            if ((ekasa_dph0 != null) && (ekasa_dph0.Length > 1)) { ekasa_dph0 = ekasa_dph0.Substring(0, 1); }
            if ((varovanie != null) && (varovanie.Length > 250)) { varovanie = varovanie.Substring(0, 250); }
            if ((f_100g != null) && (f_100g.Length > 1)) { f_100g = f_100g.Substring(0, 1); }
            if ((spedicia != null) && (spedicia.Length > 120)) { spedicia = spedicia.Substring(0, 120); }
            // lokacia is the last string capped. Non-string fields such as f_cena30hide after it
            // need no step.
            if ((lokacia != null) && (lokacia.Length > 16)) { lokacia = lokacia.Substring(0, 16); }
        }
    }
    /// <summary>
    /// TOVBARCODE caps its kod at 20 characters. The same cap applies to kod in TOVCENDAY, TOVCENY
    /// and TOVKOEF, while UCTNAKH caps its kod at 10.
    /// </summary>
    public class TOVBARCODE : IDTO
    {
        public string? xx;
        public string? kod;
        public string? barcode;
        /// <summary>
        /// hlavny is a non-nullable bool, so Normalize has nothing to cap and a new record reads
        /// false.
        /// </summary>
        public bool hlavny;
        public string? balenie;
        public string? poznamka;
        public int? xc;
        public string? xio;
        public DateTime? xid;
        public string? xuo;
        public DateTime? xud;
        /// <summary>
        /// All seven string fields of TOVBARCODE are capped here; xc, xid, xud and hlavny pass
        /// through as stored.
        /// </summary>
        public void Normalize()
        {
            if ((xx != null) && (xx.Length > 16)) { xx = xx.Substring(0, 16); }
            if ((kod != null) && (kod.Length > 20)) { kod = kod.Substring(0, 20); }
            if ((barcode != null) && (barcode.Length > 16)) { barcode = barcode.Substring(0, 16); }
            if ((balenie != null) && (balenie.Length > 1)) { balenie = balenie.Substring(0, 1); }
            // poznamka keeps 60 characters here and in TOVPROMOU, but 250 in TOVPROMOH.
            if ((poznamka != null) && (poznamka.Length > 60)) { poznamka = poznamka.Substring(0, 60); }
            if ((xio != null) && (xio.Length > 30)) { xio = xio.Substring(0, 30); }
            if ((xuo != null) && (xuo.Length > 30)) { xuo = xuo.Substring(0, 30); }
        }
    }
    /// <summary>
    /// TOVCENDEF's censkup, druh and dodavatel carry the same caps (6, 6 and 10) as the fields of
    /// those names in TOVARY and TOVCENY. Its marza is a decimal that Normalize leaves as stored.
    /// </summary>
    public class TOVCENDEF : IDTO
    {
        public string? xx;
        public int? xc;
        public string? xio;
        public DateTime? xid;
        public string? xuo;
        public DateTime? xud;
        public string? censkup;
        public string? druh;
        public string? dodavatel;
        /// <summary>
        /// marza is not bounded, so a negative or very large value passes through Normalize.
        /// </summary>
        public decimal? marza;
        public void Normalize()
        {
            if ((xx != null) && (xx.Length > 16)) { xx = xx.Substring(0, 16); }
            if ((xio != null) && (xio.Length > 30)) { xio = xio.Substring(0, 30); }
            if ((xuo != null) && (xuo.Length > 30)) { xuo = xuo.Substring(0, 30); }
            if ((censkup != null) && (censkup.Length > 6)) { censkup = censkup.Substring(0, 6); }
            if ((druh != null) && (druh.Length > 6)) { druh = druh.Substring(0, 6); }
            if ((dodavatel != null) && (dodavatel.Length > 10)) { dodavatel = dodavatel.Substring(0, 10); }
        }
    }
    /// <summary>
    /// TOVCENDAY declares no xx, xio or xuo, so its Normalize caps only its four string fields.
    /// </summary>
    public class TOVCENDAY : IDTO
    {
        public string? kod;
        public string? censkup;
        /// <summary>
        /// datum is a DateOnly? with no time of day, while xd beside it is a DateTime?.
        /// </summary>
        public DateOnly? datum;
        public string? xp;
        /// <summary>
        /// cena is a decimal? that Normalize never touches, so null or a negative price passes
        /// through.
        /// </summary>
        public decimal? cena;
        public DateTime? xd;
        public string? cenaxx;
        public void Normalize()
        {
            if ((kod != null) && (kod.Length > 20)) { kod = kod.Substring(0, 20); }
            if ((censkup != null) && (censkup.Length > 6)) { censkup = censkup.Substring(0, 6); }
            if ((xp != null) && (xp.Length > 6)) { xp = xp.Substring(0, 6); }
            // cenaxx keeps 16 characters, the same cap TOVCENY puts on its xx.
            if ((cenaxx != null) && (cenaxx.Length > 16)) { cenaxx = cenaxx.Substring(0, 16); }
        }
    }
    /// <summary>
    /// TOVCENY's Normalize caps its sixteen string fields and nothing else. The three DateOnly?
    /// fields, the decimals and the four bools pass through, so nothing here checks that datum_od
    /// falls before datum_do.
    /// </summary>
    public class TOVCENY : IDTO
    {
        public string? xx;
        public int? xc;
        public string? xio;
        public DateTime? xid;
        public string? xuo;
        public DateTime? xud;
        public string? kod;
        public string? censkup;
        public string? typceny;
        /// <summary>
        /// The date fields are independent nullable values, so a row may carry either bound, both
        /// or neither.
        /// </summary>
        public DateOnly? datum_od;
        public DateOnly? datum_do;
        public DateOnly? datum_mo;
        public string? adrtyp;
        public string? adresa;
        public string? firma;
        public string? pobocka;
        public string? akcia;
        /// <summary>
        /// cm_bdph, cm_sdph and sadzba_dph are separate decimals. Normalize keeps all three as
        /// stored, so any agreement between them rests on whatever code fills them in.
        /// </summary>
        public decimal? cm_bdph;
        public decimal? cm_sdph;
        public decimal? sadzba_dph;
        public string? zl_typ;
        public decimal? zl_t;
        public decimal? zl_bal;
        public string? prepocet;
        public decimal? marza;
        public string? zaokrbd;
        public string? zaokrsd;
        public string? popis;
        /// <summary>
        /// The four trailing bools default to false on a new instance and are never changed by
        /// Normalize.
        /// </summary>
        public bool f_ncakcia;
        public bool f_cena30hide;
        public bool f_cena30ignore;
        public bool f_letak;
        public void Normalize()
        {
            if ((xx != null) && (xx.Length > 16)) { xx = xx.Substring(0, 16); }
            if ((xio != null) && (xio.Length > 30)) { xio = xio.Substring(0, 30); }
            if ((xuo != null) && (xuo.Length > 30)) { xuo = xuo.Substring(0, 30); }
            if ((kod != null) && (kod.Length > 20)) { kod = kod.Substring(0, 20); }
            if ((censkup != null) && (censkup.Length > 6)) { censkup = censkup.Substring(0, 6); }
            if ((typceny != null) && (typceny.Length > 1)) { typceny = typceny.Substring(0, 1); }
            if ((adrtyp != null) && (adrtyp.Length > 6)) { adrtyp = adrtyp.Substring(0, 6); }
            if ((adresa != null) && (adresa.Length > 6)) { adresa = adresa.Substring(0, 6); }
            // firma keeps 10 characters here, as in UCTPLANR and UCTPRER, while TOVPROMOU caps its
            // firma at 17.
            if ((firma != null) && (firma.Length > 10)) { firma = firma.Substring(0, 10); }
            if ((pobocka != null) && (pobocka.Length > 6)) { pobocka = pobocka.Substring(0, 6); }
            // akcia keeps 8 chars.
            if ((akcia != null) && (akcia.Length > 8)) { akcia = akcia.Substring(0, 8); }
            if ((zl_typ != null) && (zl_typ.Length > 1)) { zl_typ = zl_typ.Substring(0, 1); }
            if ((prepocet != null) && (prepocet.Length > 1)) { prepocet = prepocet.Substring(0, 1); }
            if ((zaokrbd != null) && (zaokrbd.Length > 1)) { zaokrbd = zaokrbd.Substring(0, 1); }
            if ((zaokrsd != null) && (zaokrsd.Length > 1)) { zaokrsd = zaokrsd.Substring(0, 1); }
            // popis keeps 250 characters here, but only 60 in UCTH, UCTNAKH and UCTPLANR.
            if ((popis != null) && (popis.Length > 250)) { popis = popis.Substring(0, 250); }
        }
    }
    /// <summary>
    /// TOVHOTKEY differs from the other types in that its xx is cut to a single character, so an xx
    /// of "AB" becomes "A".
    /// </summary>
    public class TOVHOTKEY : IDTO
    {
        public string? xx;
        public string? nazov;
        public string? kody;
        public int? xc;
        public string? xio;
        public string? xuo;
        public DateTime? xid;
        public DateTime? xud;
        public void Normalize()
        {
            if ((xx != null) && (xx.Length > 1)) { xx = xx.Substring(0, 1); }
            if ((nazov != null) && (nazov.Length > 40)) { nazov = nazov.Substring(0, 40); }
            // kody is cut at character 60 without regard to its content, so a longer value loses
            // everything after that position.
            if ((kody != null) && (kody.Length > 60)) { kody = kody.Substring(0, 60); }
            if ((xio != null) && (xio.Length > 30)) { xio = xio.Substring(0, 30); }
            if ((xuo != null) && (xuo.Length > 30)) { xuo = xuo.Substring(0, 30); }
        }
    }
    /// <summary>
    /// TOVKOEF caps kod at 20 and druh at 6, matching TOVARY's druh. Its hodnota is a decimal that
    /// passes through unchecked.
    /// </summary>
    public class TOVKOEF : IDTO
    {
        public string? xx;
        public int? xc;
        public string? xio;
        public DateTime? xid;
        public string? xuo;
        public DateTime? xud;
        public string? kod;
        public string? druh;
        public decimal? hodnota;
        public void Normalize()
        {
            if ((xx != null) && (xx.Length > 16)) { xx = xx.Substring(0, 16); }
            if ((xio != null) && (xio.Length > 30)) { xio = xio.Substring(0, 30); }
            if ((xuo != null) && (xuo.Length > 30)) { xuo = xuo.Substring(0, 30); }
            if ((kod != null) && (kod.Length > 20)) { kod = kod.Substring(0, 20); }
            if ((druh != null) && (druh.Length > 6)) { druh = druh.Substring(0, 6); }
        }
    }
    /// <summary>
    /// In TOVPROMOH, xx keeps 20 characters, like TOVARY's xx, and the two filter strings allow up
    /// to 2000 characters each.
    /// </summary>
    public class TOVPROMOH : IDTO
    {
        public string? xx;
        public int? xc;
        public string? xio;
        public DateTime? xid;
        public string? xuo;
        public DateTime? xud;
        public string? nazov;
        public DateOnly? datum_od;
        public DateOnly? datum_do;
        public string? poznamka;
        public string? pouzitie;
        public string? flttovar;
        public string? fltfirma;
        public string? typ;
        /// <summary>
        /// zlava and cena are both decimal?, and Normalize neither compares them with typ nor
        /// requires one of them to be set.
        /// </summary>
        public decimal? zlava;
        public decimal? cena;
        public void Normalize()
        {
            // The 20-character cap on xx here matches the cap TOVPROMOU puts on its xh.
            if ((xx != null) && (xx.Length > 20)) { xx = xx.Substring(0, 20); }
            if ((xio != null) && (xio.Length > 30)) { xio = xio.Substring(0, 30); }
            if ((xuo != null) && (xuo.Length > 30)) { xuo = xuo.Substring(0, 30); }
            if ((nazov != null) && (nazov.Length > 60)) { nazov = nazov.Substring(0, 60); }
            if ((poznamka != null) && (poznamka.Length > 250)) { poznamka = poznamka.Substring(0, 250); }
            if ((pouzitie != null) && (pouzitie.Length > 1)) { pouzitie = pouzitie.Substring(0, 1); }
            if ((flttovar != null) && (flttovar.Length > 2000)) { flttovar = flttovar.Substring(0, 2000); }
            if ((fltfirma != null) && (fltfirma.Length > 2000)) { fltfirma = fltfirma.Substring(0, 2000); }
            if ((typ != null) && (typ.Length > 1)) { typ = typ.Substring(0, 1); }
        }
    }
    /// <summary>
    /// TOVPROMOU caps xh at 20, the same length TOVPROMOH allows for xx. Its firma keeps 17
    /// characters, the same as TOVSHOPDEF's odbskup.
    /// </summary>
    public class TOVPROMOU : IDTO
    {
        public string? xx;
        public int? xc;
        public string? xio;
        public DateTime? xid;
        public string? xuo;
        public DateTime? xud;
        public string? xh;
        public string? poznamka;
        public string? firma;
        public void Normalize()
        {
            if ((xx != null) && (xx.Length > 16)) { xx = xx.Substring(0, 16); }
            if ((xio != null) && (xio.Length > 30)) { xio = xio.Substring(0, 30); }
            if ((xuo != null) && (xuo.Length > 30)) { xuo = xuo.Substring(0, 30); }
            if ((xh != null) && (xh.Length > 20)) { xh = xh.Substring(0, 20); }
            if ((poznamka != null) && (poznamka.Length > 60)) { poznamka = poznamka.Substring(0, 60); }
            if ((firma != null) && (firma.Length > 17)) { firma = firma.Substring(0, 17); }
        }
    }
    /// <summary>
    /// TOVSHOPDEF holds only two string fields and no xx or timestamps. Its prodskup cap of 20
    /// matches TOVARY's prodskup.
    /// </summary>
    public class TOVSHOPDEF : IDTO
    {
        public string? prodskup;
        public string? odbskup;
        public void Normalize()
        {
            if ((prodskup != null) && (prodskup.Length > 20)) { prodskup = prodskup.Substring(0, 20); }
            // odbskup keeps 17 characters, so a value of 18 or more loses its tail.
            if ((odbskup != null) && (odbskup.Length > 17)) { odbskup = odbskup.Substring(0, 17); }
        }
    }
    /// <summary>
    /// UCTDEFH caps xx at 6, as UCTPLANH does, and each of the three stlpec fields at 20. neaktivna
    /// is a bool that defaults to false.
    /// </summary>
    public class UCTDEFH : IDTO
    {
        public string? xx;
        public int? xc;
        public string? xio;
        public DateTime? xid;
        public string? xuo;
        public DateTime? xud;
        public string? nazov;
        public string? stlpec1;
        public string? stlpec2;
        public string? stlpec3;
        public bool neaktivna;
        public void Normalize()
        {
            if ((xx != null) && (xx.Length > 6)) { xx = xx.Substring(0, 6); }
            if ((xio != null) && (xio.Length > 30)) { xio = xio.Substring(0, 30); }
            if ((xuo != null) && (xuo.Length > 30)) { xuo = xuo.Substring(0, 30); }
            if ((nazov != null) && (nazov.Length > 40)) { nazov = nazov.Substring(0, 40); }
            if ((stlpec1 != null) && (stlpec1.Length > 20)) { stlpec1 = stlpec1.Substring(0, 20); }
            if ((stlpec2 != null) && (stlpec2.Length > 20)) { stlpec2 = stlpec2.Substring(0, 20); }
            if ((stlpec3 != null) && (stlpec3.Length > 20)) { stlpec3 = stlpec3.Substring(0, 20); }
        }
    }
    /// <summary>
    /// UCTDEFR caps xh at 6, the same cap UCTDEFH puts on xx. Its int fields xn, strana and ur pass
    /// through as stored.
    /// </summary>
    public class UCTDEFR : IDTO
    {
        public string? xx;
        public string? xh;
        public int? xn;
        public int? xc;
        public string? xio;
        public DateTime? xid;
        public string? xuo;
        public DateTime? xud;
        public int? strana;
        public string? cr;
        public string? prefix;
        public string? nazov;
        public int? ur;
        public string? s1def;
        public string? s2def;
        public void Normalize()
        {
            if ((xx != null) && (xx.Length > 16)) { xx = xx.Substring(0, 16); }
            if ((xh != null) && (xh.Length > 6)) { xh = xh.Substring(0, 6); }
            if ((xio != null) && (xio.Length > 30)) { xio = xio.Substring(0, 30); }
            if ((xuo != null) && (xuo.Length > 30)) { xuo = xuo.Substring(0, 30); }
            // cr keeps three characters; for example, "ABCD" becomes "ABC".
            if ((cr != null) && (cr.Length > 3)) { cr = cr.Substring(0, 3); }
            if ((prefix != null) && (prefix.Length > 10)) { prefix = prefix.Substring(0, 10); }
            if ((nazov != null) && (nazov.Length > 120)) { nazov = nazov.Substring(0, 120); }
            // s1def and s2def each keep up to 250 characters and are cut independently, so one may
            // be cut while the other is not.
            if ((s1def != null) && (s1def.Length > 250)) { s1def = s1def.Substring(0, 250); }
            if ((s2def != null) && (s2def.Length > 250)) { s2def = s2def.Substring(0, 250); }
        }
    }
    /// <summary>
    /// UCTH caps xp and uo at 6, and schvalil and kontroloval at 8, the same cap TOVCENY uses for
    /// akcia. cdok, datum and rozprac pass through unchanged.
    /// </summary>
    public class UCTH : IDTO
    {
        public string? xx;
        public int? xc;
        public string? xio;
        public DateTime? xid;
        public string? xuo;
        public DateTime? xud;
        public string? xp;
        public string? uo;
        /// <summary>
        /// datum is a DateOnly?, unlike the DateTime? xid and xud above it, so it carries no time
        /// of day.
        /// </summary>
        public DateOnly? datum;
        public string? kategoria;
        public string? druhdok;
        public int? cdok;
        public string? popis;
        public string? schvalil;
        public string? kontroloval;
        public bool rozprac;
        public void Normalize()
        {
            if ((xx != null) && (xx.Length > 16)) { xx = xx.Substring(0, 16); }
            if ((xio != null) && (xio.Length > 30)) { xio = xio.Substring(0, 30); }
            if ((xuo != null) && (xuo.Length > 30)) { xuo = xuo.Substring(0, 30); }
            if ((xp != null) && (xp.Length > 6)) { xp = xp.Substring(0, 6); }
            if ((uo != null) && (uo.Length > 6)) { uo = uo.Substring(0, 6); }
            if ((kategoria != null) && (kategoria.Length > 1)) { kategoria = kategoria.Substring(0, 1); }
            // druhdok keeps 6 characters here and in UCTPLANH.
            if ((druhdok != null) && (druhdok.Length > 6)) { druhdok = druhdok.Substring(0, 6); }
            if ((popis != null) && (popis.Length > 60)) { popis = popis.Substring(0, 60); }
            if ((schvalil != null) && (schvalil.Length > 8)) { schvalil = schvalil.Substring(0, 8); }
            if ((kontroloval != null) && (kontroloval.Length > 8)) { kontroloval = kontroloval.Substring(0, 8); }
        }
    }
    /// <summary>
    /// UCTNAKH caps ucet at 12 and its kod at 10, half the kod cap used in the TOV types, and cuts
    /// podla and kriterium to one character each.
    /// </summary>
    public class UCTNAKH : IDTO
    {
        public string? xx;
        public int? xc;
        public string? xio;
        public DateTime? xid;
        public string? xuo;
        public DateTime? xud;
        public string? ucet;
        public string? podla;
        public string? kod;
        public string? kriterium;
        public string? popis;
        public void Normalize()
        {
            if ((xx != null) && (xx.Length > 16)) { xx = xx.Substring(0, 16); }
            if ((xio != null) && (xio.Length > 30)) { xio = xio.Substring(0, 30); }
            if ((xuo != null) && (xuo.Length > 30)) { xuo = xuo.Substring(0, 30); }
            if ((ucet != null) && (ucet.Length > 12)) { ucet = ucet.Substring(0, 12); }
            if ((podla != null) && (podla.Length > 1)) { podla = podla.Substring(0, 1); }
            if ((kod != null) && (kod.Length > 10)) { kod = kod.Substring(0, 10); }
            if ((kriterium != null) && (kriterium.Length > 1)) { kriterium = kriterium.Substring(0, 1); }
            if ((popis != null) && (popis.Length > 60)) { popis = popis.Substring(0, 60); }
        }
    }
    /// <summary>
    /// UCTNAKR caps both xh and xx at 16, and its ucet at 12, as in UCTNAKH. Its polozka keeps 10
    /// characters.
    /// </summary>
    public class UCTNAKR : IDTO
    {
        public string? xh;
        public string? xx;
        public int? xc;
        public string? xio;
        public DateTime? xid;
        public string? xuo;
        public DateTime? xud;
        public int? xn;
        public string? polozka;
        /// <summary>
        /// Normalize does not bound percento, so a value below 0 or above 100 passes through as
        /// stored.
        /// </summary>
        public decimal? percento;
        public string? ucet;
        public void Normalize()
        {
            if ((xh != null) && (xh.Length > 16)) { xh = xh.Substring(0, 16); }
            if ((xx != null) && (xx.Length > 16)) { xx = xx.Substring(0, 16); }
            if ((xio != null) && (xio.Length > 30)) { xio = xio.Substring(0, 30); }
            if ((xuo != null) && (xuo.Length > 30)) { xuo = xuo.Substring(0, 30); }
            if ((polozka != null) && (polozka.Length > 10)) { polozka = polozka.Substring(0, 10); }
            if ((ucet != null) && (ucet.Length > 12)) { ucet = ucet.Substring(0, 12); }
        }
    }
    /// <summary>
    /// UCTPLANH caps xx at 6, nazov at 40, druhdok at 6 and popis at 250.
    /// </summary>
    public class UCTPLANH : IDTO
    {
        public string? xx;
        public int? xc;
        public string? xio;
        public DateTime? xid;
        public string? xuo;
        public DateTime? xud;
        public string? nazov;
        public string? druhdok;
        public string? popis;
        public void Normalize()
        {
            if ((xx != null) && (xx.Length > 6)) { xx = xx.Substring(0, 6); }
            if ((xio != null) && (xio.Length > 30)) { xio = xio.Substring(0, 30); }
            if ((xuo != null) && (xuo.Length > 30)) { xuo = xuo.Substring(0, 30); }
            if ((nazov != null) && (nazov.Length > 40)) { nazov = nazov.Substring(0, 40); }
            if ((druhdok != null) && (druhdok.Length > 6)) { druhdok = druhdok.Substring(0, 6); }
            if ((popis != null) && (popis.Length > 250)) { popis = popis.Substring(0, 250); }
        }
    }
    /// <summary>
    /// UCTPLANR has the most string fields of the UCT types, and Normalize caps all sixteen of
    /// them. Its decimals, DateOnly? fields and ints, including dnis, pass through untouched.
    /// </summary>
    public class UCTPLANR : IDTO
    {
        public string? xx;
        public string? xh;
        public int? xn;
        public string? popis;
        public string? md;
        /// <summary>
        /// suma, sumacm and dphzaklad are separate decimals that Normalize never checks against
        /// each other or against mena.
        /// </summary>
        public decimal? suma;
        public string? ucet;
        public string? str;
        public string? zak;
        public string? kp;
        public string? firma;
        public string? pobocka;
        public string? vs;
        public string? ss;
        public DateOnly? splatnost;
        public string? mena;
        public decimal? sumacm;
        public string? dphtyp;
        public decimal? dphzaklad;
        public DateOnly? dzauct;
        public int? xc;
        public string? xio;
        public DateTime? xid;
        public string? xuo;
        public DateTime? xud;
        public int? dnis;
        public void Normalize()
        {
            if ((xx != null) && (xx.Length > 16)) { xx = xx.Substring(0, 16); }
            if ((xh != null) && (xh.Length > 16)) { xh = xh.Substring(0, 16); }
            if ((popis != null) && (popis.Length > 60)) { popis = popis.Substring(0, 60); }
            // md is cut to one character, so "MD" becomes "M".
            if ((md != null) && (md.Length > 1)) { md = md.Substring(0, 1); }
            if ((ucet != null) && (ucet.Length > 12)) { ucet = ucet.Substring(0, 12); }
            // str, zak and kp keep 16 characters each, the same caps UCTPRER uses for its fields
            // of those names.
            if ((str != null) && (str.Length > 16)) { str = str.Substring(0, 16); }
            if ((zak != null) && (zak.Length > 16)) { zak = zak.Substring(0, 16); }
            if ((kp != null) && (kp.Length > 16)) { kp = kp.Substring(0, 16); }
            if ((firma != null) && (firma.Length > 10)) { firma = firma.Substring(0, 10); }
            if ((pobocka != null) && (pobocka.Length > 6)) { pobocka = pobocka.Substring(0, 6); }
            // vs keeps 30 characters and ss only 10, so the two are cut at different lengths.
            if ((vs != null) && (vs.Length > 30)) { vs = vs.Substring(0, 30); }
            if ((ss != null) && (ss.Length > 10)) { ss = ss.Substring(0, 10); }
            if ((mena != null) && (mena.Length > 3)) { mena = mena.Substring(0, 3); }
            if ((dphtyp != null) && (dphtyp.Length > 6)) { dphtyp = dphtyp.Substring(0, 6); }
            if ((xio != null) && (xio.Length > 30)) { xio = xio.Substring(0, 30); }
            if ((xuo != null) && (xuo.Length > 30)) { xuo = xuo.Substring(0, 30); }
        }
    }
    /// <summary>
    /// UCTPREH caps xx at 16, nazov at 40, and graf and usporiadanie at one character each.
    /// neaktivna stays a bool that defaults to false.
    /// </summary>
    public class UCTPREH : IDTO
    {
        public string? xx;
        public int? xc;
        public string? xio;
        public DateTime? xid;
        public string? xuo;
        public DateTime? xud;
        public string? nazov;
        public string? graf;
        public string? usporiadanie;
        public bool neaktivna;
        public void Normalize()
        {
            if ((xx != null) && (xx.Length > 16)) { xx = xx.Substring(0, 16); }
            if ((xio != null) && (xio.Length > 30)) { xio = xio.Substring(0, 30); }
            if ((xuo != null) && (xuo.Length > 30)) { xuo = xuo.Substring(0, 30); }
            if ((nazov != null) && (nazov.Length > 40)) { nazov = nazov.Substring(0, 40); }
            if ((graf != null) && (graf.Length > 1)) { graf = graf.Substring(0, 1); }
            if ((usporiadanie != null) && (usporiadanie.Length > 1)) { usporiadanie = usporiadanie.Substring(0, 1); }
        }
    }
    /// <summary>
    /// UCTPRER caps xx and xh at 16, nazov at 40, str, zak and kp at 16, and firma at 10. posun is
    /// an int? that passes through as stored.
    /// </summary>
    public class UCTPRER : IDTO
    {
        public string? xx;
        public string? xh;
        public int? xn;
        public int? xc;
        public string? xio;
        public DateTime? xid;
        public string? xuo;
        public DateTime? xud;
        public string? nazov;
        /// <summary>
        /// posun is not bounded, so Normalize keeps any negative or large value.
        /// </summary>
        public int? posun;
        public string? def;
        public string? str;
        public string? zak;
        public string? kp;
        public string? firma;
        public void Normalize()
        {
            if ((xx != null) && (xx.Length > 16)) { xx = xx.Substring(0, 16); }
            if ((xh != null) && (xh.Length > 16)) { xh = xh.Substring(0, 16); }
            if ((xio != null) && (xio.Length > 30)) { xio = xio.Substring(0, 30); }
            if ((xuo != null) && (xuo.Length > 30)) { xuo = xuo.Substring(0, 30); }
            if ((nazov != null) && (nazov.Length > 40)) { nazov = nazov.Substring(0, 40); }
            if ((str != null) && (str.Length > 16)) { str = str.Substring(0, 16); }
            if ((zak != null) && (zak.Length > 16)) { zak = zak.Substring(0, 16); }
            if ((kp != null) && (kp.Length > 16)) { kp = kp.Substring(0, 16); }
            if ((firma != null) && (firma.Length > 10)) { firma = firma.Substring(0, 10); }
        }
    }
}
