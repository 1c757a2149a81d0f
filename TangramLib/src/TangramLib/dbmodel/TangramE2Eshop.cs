/*
 * Defines plain data classes in the TangramLib.dbmodel namespace, each declared as IDTO, that hold
 * one row of values in public fields and offer a Normalize method. Normalize cuts each string
 * field it names down to a fixed maximum number of characters by keeping the leading part. It
 * leaves null strings, shorter strings and all numeric, date and bool fields as they are. No class
 * shares state with or calls another; a field must hold its value before Normalize runs for that
 * value to be capped. Same-named fields often share a width, such as 30 for xio and xuo in every
 * class that has them, but several do not.
 */
using System;

namespace TangramLib.dbmodel
{
    /// <summary>
    /// Holds one row of values as public fields, most of them nullable so an unset value reads null
    /// rather than zero. The decimal fields are stored with no range or sign check; only the
    /// strings are bounded, and only by Normalize.
    /// </summary>
    public class OBPSHOPCART : IDTO
    {
        /// <summary>
        /// Fields are public and can be set in any order, so a string longer than its width can sit
        /// here until Normalize is called.
        /// </summary>
        public string xx;
        public int? xc;
        public string xio;
        public DateTime? xid;
        public string xuo;
        public DateTime? xud;
        public int? xn;
        public string firmaxx;
        public string userid;
        public string kod;
        public decimal? mn;
        public decimal? cm_jedn;
        public decimal? cm_bdph;
        public decimal? cm_suma;
        public decimal? cd_jedn;
        public decimal? cd_cena;
        public decimal? cd_suma;
        public decimal? sadzba_dph;
        public decimal? zlava;
        public string akcia;
        public string popis;

        /// <summary>
        /// Caps each string field in place at its width: a 25-character kod keeps only its first 20
        /// characters, while a 20-character kod is left unchanged. The outer null test comes first
        /// so Length is never read on null. Substring runs only when the text is longer than the
        /// width, so Substring(0, n) never asks for more characters than exist. Running it a second
        /// time changes nothing.
        /// </summary>
        public void Normalize()
        {
            // The 16-character width for xx is used by most classes in this file; OBVWIZ uses 24
            // and PCKASAHOTH uses 14.
            if (xx != null) if (xx.Length > 16) xx = xx.Substring(0, 16);
            if (xio != null) if (xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null) if (xuo.Length > 30) xuo = xuo.Substring(0, 30);
            if (firmaxx != null) if (firmaxx.Length > 17) firmaxx = firmaxx.Substring(0, 17);
            if (userid != null) if (userid.Length > 16) userid = userid.Substring(0, 16);
            if (kod != null) if (kod.Length > 20) kod = kod.Substring(0, 20);
            if (akcia != null) if (akcia.Length > 8) akcia = akcia.Substring(0, 8);
            // popis allows 2000 characters here, far wider than popis in other classes (250, 120,
            // 80 or 50), so the width of a same-named field has to be checked class by class.
            if (popis != null) if (popis.Length > 2000) popis = popis.Substring(0, 2000);
        }
    }

    /// <summary>
    /// Holds a row with a d_beg/d_end date pair, a bool sviatky and seven string fields trasa1 to
    /// trasa7. sviatky is a plain bool, so it reads false when unset, unlike the nullable dates,
    /// which read null.
    /// </summary>
    public class OBPWEEKH : IDTO
    {
        public string xx;
        public int? xc;
        public string xio;
        public DateTime? xid;
        public string xuo;
        public DateTime? xud;
        public string firma;
        public string pobocka;
        /// <summary>
        /// Nothing here checks that d_beg is not after d_end, and either one may be null.
        /// </summary>
        public DateOnly? d_beg;
        public DateOnly? d_end;
        public string druhdok;
        public string popis;
        public string sklad;
        public bool sviatky;
        public string trasa1;
        public string trasa2;
        public string trasa3;
        public string trasa4;
        public string trasa5;
        public string trasa6;
        public string trasa7;

        /// <summary>
        /// Truncates strings to widths from 3 (sklad) up to 250 (popis). For example, a 5-character
        /// sklad keeps its first 3 characters, and a 6-character pobocka is kept whole.
        /// </summary>
        public void Normalize()
        {
            if (xx != null) if (xx.Length > 16) xx = xx.Substring(0, 16);
            if (xio != null) if (xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null) if (xuo.Length > 30) xuo = xuo.Substring(0, 30);
            if (firma != null) if (firma.Length > 10) firma = firma.Substring(0, 10);
            if (pobocka != null) if (pobocka.Length > 6) pobocka = pobocka.Substring(0, 6);
            if (druhdok != null) if (druhdok.Length > 6) druhdok = druhdok.Substring(0, 6);
            if (popis != null) if (popis.Length > 250) popis = popis.Substring(0, 250);
            if (sklad != null) if (sklad.Length > 3) sklad = sklad.Substring(0, 3);
            // trasa1 to trasa7 share width 10, but each has its own line; nothing loops over them,
            // so a new field of this kind needs its own line too.
            if (trasa1 != null) if (trasa1.Length > 10) trasa1 = trasa1.Substring(0, 10);
            if (trasa2 != null) if (trasa2.Length > 10) trasa2 = trasa2.Substring(0, 10);
            if (trasa3 != null) if (trasa3.Length > 10) trasa3 = trasa3.Substring(0, 10);
            if (trasa4 != null) if (trasa4.Length > 10) trasa4 = trasa4.Substring(0, 10);
            if (trasa5 != null) if (trasa5.Length > 10) trasa5 = trasa5.Substring(0, 10);
            if (trasa6 != null) if (trasa6.Length > 10) trasa6 = trasa6.Substring(0, 10);
            if (trasa7 != null) if (trasa7.Length > 10) trasa7 = trasa7.Substring(0, 10);
        }
    }

    /// <summary>
    /// Holds a row with xh, xn, kod and seven decimal? fields mn1 to mn7. The seven decimals are
    /// stored with no check, so null, zero and negative values all pass through Normalize
    /// unchanged.
    /// </summary>
    public class OBPWEEKR : IDTO
    {
        public string xx;
        public int? xc;
        public string xio;
        public DateTime? xid;
        public string xuo;
        public DateTime? xud;
        public string xh;
        public int? xn;
        public string kod;
        public decimal? mn1;
        public decimal? mn2;
        public decimal? mn3;
        public decimal? mn4;
        public decimal? mn5;
        public decimal? mn6;
        public decimal? mn7;

        /// <summary>
        /// Caps only xx, xio, xuo, xh and kod. xh gets the same 16-character width as xx in
        /// OBPWEEKH, so a value that fits one always fits the other.
        /// </summary>
        public void Normalize()
        {
            if (xx != null) if (xx.Length > 16) xx = xx.Substring(0, 16);
            if (xio != null) if (xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null) if (xuo.Length > 30) xuo = xuo.Substring(0, 30);
            if (xh != null) if (xh.Length > 16) xh = xh.Substring(0, 16);
            if (kod != null) if (kod.Length > 20) kod = kod.Substring(0, 20);
        }
    }

    /// <summary>
    /// Holds a wide row mixing long?, DateOnly?, int?, decimal?, bool and string fields. The bools
    /// xl, vyba, vyradpt and vcelku read false when unset; cdok, t_termin, pen_suma, lcexport and
    /// the dates pass through Normalize unchanged.
    /// </summary>
    public class OBVH : IDTO
    {
        public string xx;
        public int? xc;
        public string xio;
        public DateTime? xid;
        public string xuo;
        public DateTime? xud;
        public string xp;
        public bool xl;
        public string druhdok;
        public long? cdok;
        public DateOnly? datum;
        public string stav;
        public string firma;
        public string pobocka;
        public string firmaref;
        public string vosklad;
        public string sklad;
        public string miesto;
        public DateOnly? d_termin;
        public int? t_termin;
        public DateOnly? d_potvrd;
        public bool vyba;
        public bool vyradpt;
        public bool vcelku;
        public string popis;
        public string referent;
        public string telefon;
        public string text;
        public string footer;
        public string flgexport;
        public string edistav;
        public string edipozn;
        public string mailsent;
        public decimal? pen_suma;
        public string pen_pozn;
        public DateTime? lcexport;

        /// <summary>
        /// Caps 22 string fields. stav and edistav are held to one character, so "AB" becomes "A"
        /// while an empty string stays empty; the widest is text at 2000.
        /// </summary>
        public void Normalize()
        {
            if (xx != null) if (xx.Length > 16) xx = xx.Substring(0, 16);
            if (xio != null) if (xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null) if (xuo.Length > 30) xuo = xuo.Substring(0, 30);
            if (xp != null) if (xp.Length > 6) xp = xp.Substring(0, 6);
            if (druhdok != null) if (druhdok.Length > 6) druhdok = druhdok.Substring(0, 6);
            if (stav != null) if (stav.Length > 1) stav = stav.Substring(0, 1);
            if (firma != null) if (firma.Length > 10) firma = firma.Substring(0, 10);
            if (pobocka != null) if (pobocka.Length > 6) pobocka = pobocka.Substring(0, 6);
            if (firmaref != null) if (firmaref.Length > 30) firmaref = firmaref.Substring(0, 30);
            if (vosklad != null) if (vosklad.Length > 3) vosklad = vosklad.Substring(0, 3);
            if (sklad != null) if (sklad.Length > 3) sklad = sklad.Substring(0, 3);
            if (miesto != null) if (miesto.Length > 60) miesto = miesto.Substring(0, 60);
            if (popis != null) if (popis.Length > 250) popis = popis.Substring(0, 250);
            if (referent != null) if (referent.Length > 30) referent = referent.Substring(0, 30);
            if (telefon != null) if (telefon.Length > 30) telefon = telefon.Substring(0, 30);
            if (text != null) if (text.Length > 2000) text = text.Substring(0, 2000);
            if (footer != null) if (footer.Length > 6) footer = footer.Substring(0, 6);
            // flgexport allows 20 characters here, while PCKASADOKH caps its own flgexport at 10.
            if (flgexport != null) if (flgexport.Length > 20) flgexport = flgexport.Substring(0, 20);
            if (edistav != null) if (edistav.Length > 1) edistav = edistav.Substring(0, 1);
            if (edipozn != null) if (edipozn.Length > 250) edipozn = edipozn.Substring(0, 250);
            if (mailsent != null) if (mailsent.Length > 60) mailsent = mailsent.Substring(0, 60);
            if (pen_pozn != null) if (pen_pozn.Length > 250) pen_pozn = pen_pozn.Substring(0, 250);
        }
    }

    /// <summary>
    /// Holds a row with xh and xn, the decimal? fields cm_cenn, zl_t, nakcena, mnwiz, mn, mndod,
    /// mnstorno and mnzost, two DateOnly? dates and four plain bools. Nothing here ties mnzost to
    /// mn, mndod or mnstorno; each decimal is stored as given.
    /// </summary>
    public class OBVR : IDTO
    {
        public string xx;
        public int? xc;
        public string xio;
        public DateTime? xid;
        public string xuo;
        public DateTime? xud;
        public string xh;
        public int? xn;
        public string kod;
        public string popis;
        public decimal? cm_cenn;
        public decimal? zl_t;
        public decimal? nakcena;
        public bool zavazna;
        public string mena;
        public decimal? mnwiz;
        public decimal? mn;
        public decimal? mndod;
        public decimal? mnstorno;
        public decimal? mnzost;
        public string sklad;
        public string str;
        public string zak;
        public string kp;
        public DateOnly? d_potvrd;
        public DateOnly? d_dod;
        public bool vybr;
        public bool vyba;
        public string poznamka;
        public string wpriorita;
        public string wzmena;
        public bool wakcia;
        public string wid;

        /// <summary>
        /// mena is capped at 3 and wpriorita at 1, so "ABCD" becomes "ABC" and "ab" becomes "a".
        /// popis is held to 50 here, narrower than the 250 used for poznamka in the same class.
        /// </summary>
        public void Normalize()
        {
            if (xx != null) if (xx.Length > 16) xx = xx.Substring(0, 16);
            if (xio != null) if (xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null) if (xuo.Length > 30) xuo = xuo.Substring(0, 30);
            if (xh != null) if (xh.Length > 16) xh = xh.Substring(0, 16);
            if (kod != null) if (kod.Length > 20) kod = kod.Substring(0, 20);
            if (popis != null) if (popis.Length > 50) popis = popis.Substring(0, 50);
            if (mena != null) if (mena.Length > 3) mena = mena.Substring(0, 3);
            if (sklad != null) if (sklad.Length > 3) sklad = sklad.Substring(0, 3);
            // str, zak and kp share width 16 here, as they do in OBVZ and PCKASADOKR.
            if (str != null) if (str.Length > 16) str = str.Substring(0, 16);
            if (zak != null) if (zak.Length > 16) zak = zak.Substring(0, 16);
            if (kp != null) if (kp.Length > 16) kp = kp.Substring(0, 16);
            if (poznamka != null) if (poznamka.Length > 250) poznamka = poznamka.Substring(0, 250);
            if (wpriorita != null) if (wpriorita.Length > 1) wpriorita = wpriorita.Substring(0, 1);
            if (wzmena != null) if (wzmena.Length > 6) wzmena = wzmena.Substring(0, 6);
            if (wid != null) if (wid.Length > 30) wid = wid.Substring(0, 30);
        }
    }

    /// <summary>
    /// Holds a row with the dates datum, termin and schvalildat, the strings ziadatel, schvalilzam
    /// and dodavatel, a decimal? mn and obvrxx. f_zamietnute is a plain bool and reads false until
    /// set.
    /// </summary>
    public class OBVZ : IDTO
    {
        public string xx;
        public int? xc;
        public string xio;
        public DateTime? xid;
        public string xuo;
        public DateTime? xud;
        public DateOnly? datum;
        public DateOnly? termin;
        public string ziadatel;
        public string str;
        public string zak;
        public string kp;
        public string sklad;
        public string kod;
        public decimal? mn;
        public string schvalilzam;
        public DateOnly? schvalildat;
        public string dodavatel;
        public bool f_zamietnute;
        public string popis;
        /// <summary>
        /// obvrxx is capped at 16, the same width xx has in OBVR, so a value that fits OBVR.xx is
        /// never cut here.
        /// </summary>
        public string obvrxx;

        /// <summary>
        /// Caps 13 string fields. ziadatel is held to 8 while schvalilzam and dodavatel get 10: a
        /// 10-character value keeps 8 characters in ziadatel but all 10 in dodavatel.
        /// </summary>
        public void Normalize()
        {
            if (xx != null) if (xx.Length > 16) xx = xx.Substring(0, 16);
            if (xio != null) if (xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null) if (xuo.Length > 30) xuo = xuo.Substring(0, 30);
            if (ziadatel != null) if (ziadatel.Length > 8) ziadatel = ziadatel.Substring(0, 8);
            if (str != null) if (str.Length > 16) str = str.Substring(0, 16);
            if (zak != null) if (zak.Length > 16) zak = zak.Substring(0, 16);
            if (kp != null) if (kp.Length > 16) kp = kp.Substring(0, 16);
            if (sklad != null) if (sklad.Length > 3) sklad = sklad.Substring(0, 3);
            if (kod != null) if (kod.Length > 20) kod = kod.Substring(0, 20);
            if (schvalilzam != null) if (schvalilzam.Length > 10) schvalilzam = schvalilzam.Substring(0, 10);
            if (dodavatel != null) if (dodavatel.Length > 10) dodavatel = dodavatel.Substring(0, 10);
            if (popis != null) if (popis.Length > 250) popis = popis.Substring(0, 250);
            if (obvrxx != null) if (obvrxx.Length > 16) obvrxx = obvrxx.Substring(0, 16);
        }
    }

    /// <summary>
    /// Holds a row with many numeric fields, such as balenie, paleta, obrat, obratdni, the stav
    /// fields, nc, pc and mnwiz, plus the DateOnly? fields ncod, ncdo, pcod and pcdo. It has a
    /// DateOnly? xd and lacks the xio, xid, xuo and xud fields that most classes here carry. No
    /// order between ncod and ncdo, or between pcod and pcdo, is checked.
    /// </summary>
    public class OBVWIZ : IDTO
    {
        public string xx;
        public int? xc;
        public DateOnly? xd;
        public string sklad;
        public string kod;
        public string dodavatel;
        public int? balenie;
        public long? paleta;
        public string objbal;
        public bool f_interna;
        public decimal? obrat;
        public long? obratdni;
        public decimal? obratden;
        public decimal? stavuct;
        public decimal? stavobp;
        public decimal? stavobv;
        public decimal? stavref;
        public decimal? stavmin;
        public long? stavdni;
        public decimal? nc;
        public string ncakcia;
        public bool ncletak;
        public DateOnly? ncod;
        public DateOnly? ncdo;
        public DateOnly? ncmo;
        public DateOnly? datum;
        public DateOnly? d_obj;
        public long? ssdni;
        public long? msdni;
        public decimal? mnwiz;
        public decimal? mnbal;
        public decimal? mn;
        public bool f_zakazobv;
        public string popis;
        public decimal? pc;
        public decimal? pcdph;
        public string pcakcia;
        public bool pcletak;
        public DateOnly? pcod;
        public DateOnly? pcdo;

        /// <summary>
        /// Caps all eight string fields. The numeric and date fields, including longs such as
        /// paleta, stavdni, ssdni and msdni, are left alone.
        /// </summary>
        public void Normalize()
        {
            // xx is capped at 24 here, not the 16 used by most classes, so a 20-character xx stays
            // whole in OBVWIZ but would lose 4 characters in OBVR.
            if (xx != null) if (xx.Length > 24) xx = xx.Substring(0, 24);
            if (sklad != null) if (sklad.Length > 3) sklad = sklad.Substring(0, 3);
            if (kod != null) if (kod.Length > 20) kod = kod.Substring(0, 20);
            if (dodavatel != null) if (dodavatel.Length > 10) dodavatel = dodavatel.Substring(0, 10);
            // objbal keeps one character, so "AB" becomes "A".
            if (objbal != null) if (objbal.Length > 1) objbal = objbal.Substring(0, 1);
            if (ncakcia != null) if (ncakcia.Length > 8) ncakcia = ncakcia.Substring(0, 8);
            if (popis != null) if (popis.Length > 120) popis = popis.Substring(0, 120);
            if (pcakcia != null) if (pcakcia.Length > 8) pcakcia = pcakcia.Substring(0, 8);
        }
    }

    /// <summary>
    /// Holds a small row: xx, xh, xn, xc, a one-character flg_dph and four decimal? fields
    /// sadzba_dph, bdph, dph and sdph. No relation among the four decimals is checked or computed;
    /// each is stored as set.
    /// </summary>
    public class PCKASADOKD : IDTO
    {
        public string xx;
        public string xh;
        public int? xn;
        public string flg_dph;
        public decimal? sadzba_dph;
        public decimal? bdph;
        public decimal? dph;
        public decimal? sdph;
        public int? xc;

        /// <summary>
        /// Caps xx and xh at 16 and flg_dph at 1, so "XY" becomes "X". A null flg_dph stays null
        /// and an empty one stays empty.
        /// </summary>
        public void Normalize()
        {
            if (xx != null) if (xx.Length > 16) xx = xx.Substring(0, 16);
            if (xh != null) if (xh.Length > 16) xh = xh.Substring(0, 16);
            if (flg_dph != null) if (flg_dph.Length > 1) flg_dph = flg_dph.Substring(0, 1);
        }
    }

    /// <summary>
    /// Holds the widest row in this file, with 62 fields. zmazany and vyvoz are plain bools that
    /// read false when unset; every other non-string field is nullable and passes through Normalize
    /// untouched, including the decimal sums and the payment fields p_hotovost to p_food.
    /// </summary>
    public class PCKASADOKH : IDTO
    {
        public string xx;
        public string xp;
        public int? xc;
        public string xio;
        public string xuo;
        public DateTime? xid;
        public DateTime? xud;
        public bool zmazany;
        public string sklad;
        public string kasa;
        public string typdokladu;
        public DateOnly? datum;
        public int? cas;
        public int? cdok;
        public DateTime? dfisk;
        public int? uzavd;
        public int? dandoklad;
        public decimal? suma;
        public decimal? zaokr;
        public string kartatrans;
        public string kartakod;
        public string kartaosc;
        public string kartastr;
        public string kartatyp;
        public string flgstav;
        public string flgexport;
        public string flgodpis;
        public string firma;
        public string pobocka;
        public string poznamka;
        public long? dodlist;
        public string faktura;
        public string faktucet;
        public string faktvs;
        public string faktss;
        public string faktxx;
        public string faktpovodna;
        public decimal? zl_f;
        public string bkp;
        public string fik;
        public decimal? dsuma;
        public decimal? nsuma;
        public int? da;
        public int? db;
        public int? dc;
        public int? dd;
        public int? de;
        public int? df;
        public string zrebkod;
        public string zrebid;
        public long? paragon_cislo;
        public DateTime? paragon_datum;
        public decimal? p_hotovost;
        public decimal? p_banka;
        public decimal? p_strlistok;
        public decimal? p_poukazka;
        public decimal? p_food;
        public decimal? hotovost;
        public decimal? kartasuma;
        public bool vyvoz;
        public DateOnly? dwhexport;
        public string vystup;

        /// <summary>
        /// Caps 29 string fields with widths from 1 (typdokladu, kartatyp, flgstav) to 250
        /// (poznamka). bkp is capped at 44 and fik at 39, so a 50-character bkp keeps its first 44
        /// characters. Widths count UTF-16 characters as .NET strings do.
        /// </summary>
        public void Normalize()
        {
            if (xx != null) if (xx.Length > 16) xx = xx.Substring(0, 16);
            if (xp != null) if (xp.Length > 6) xp = xp.Substring(0, 6);
            if (xio != null) if (xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null) if (xuo.Length > 30) xuo = xuo.Substring(0, 30);
            if (sklad != null) if (sklad.Length > 3) sklad = sklad.Substring(0, 3);
            if (kasa != null) if (kasa.Length > 6) kasa = kasa.Substring(0, 6);
            if (typdokladu != null) if (typdokladu.Length > 1) typdokladu = typdokladu.Substring(0, 1);
            if (kartatrans != null) if (kartatrans.Length > 10) kartatrans = kartatrans.Substring(0, 10);
            if (kartakod != null) if (kartakod.Length > 20) kartakod = kartakod.Substring(0, 20);
            if (kartaosc != null) if (kartaosc.Length > 8) kartaosc = kartaosc.Substring(0, 8);
            // kartastr is held to 17, the same width firmaxx has in OBPSHOPCART.
            if (kartastr != null) if (kartastr.Length > 17) kartastr = kartastr.Substring(0, 17);
            if (kartatyp != null) if (kartatyp.Length > 1) kartatyp = kartatyp.Substring(0, 1);
            if (flgstav != null) if (flgstav.Length > 1) flgstav = flgstav.Substring(0, 1);
            if (flgexport != null) if (flgexport.Length > 10) flgexport = flgexport.Substring(0, 10);
            if (flgodpis != null) if (flgodpis.Length > 16) flgodpis = flgodpis.Substring(0, 16);
            if (firma != null) if (firma.Length > 10) firma = firma.Substring(0, 10);
            if (pobocka != null) if (pobocka.Length > 6) pobocka = pobocka.Substring(0, 6);
            if (poznamka != null) if (poznamka.Length > 250) poznamka = poznamka.Substring(0, 250);
            if (faktura != null) if (faktura.Length > 30) faktura = faktura.Substring(0, 30);
            if (faktucet != null) if (faktucet.Length > 12) faktucet = faktucet.Substring(0, 12);
            if (faktvs != null) if (faktvs.Length > 20) faktvs = faktvs.Substring(0, 20);
            if (faktss != null) if (faktss.Length > 10) faktss = faktss.Substring(0, 10);
            if (faktxx != null) if (faktxx.Length > 16) faktxx = faktxx.Substring(0, 16);
            if (faktpovodna != null) if (faktpovodna.Length > 30) faktpovodna = faktpovodna.Substring(0, 30);
            if (bkp != null) if (bkp.Length > 44) bkp = bkp.Substring(0, 44);
            if (fik != null) if (fik.Length > 39) fik = fik.Substring(0, 39);
            if (zrebkod != null) if (zrebkod.Length > 20) zrebkod = zrebkod.Substring(0, 20);
            if (zrebid != null) if (zrebid.Length > 16) zrebid = zrebid.Substring(0, 16);
            if (vystup != null) if (vystup.Length > 60) vystup = vystup.Substring(0, 60);
        }
    }

    /// <summary>
    /// Holds a row with xx, xc, xh, xn, a decimal? suma and strings such as platbaxx, platbadruh,
    /// kartadruh, kartakod and tid. suma is the only decimal, and Normalize does not touch it.
    /// </summary>
    public class PCKASADOKP : IDTO
    {
        public string xx;
        public int? xc;
        public string xh;
        public int? xn;
        public string platbaxx;
        public string platbadruh;
        public decimal? suma;
        public string popis;
        public string kartadruh;
        public string kartakod;
        public string ac;
        public string pin;
        public string tid;

        /// <summary>
        /// Caps all ten string fields. pin is held to 1 and tid to 11, while kartakod allows 50
        /// here against 20 for kartakod in PCKASADOKH, so the same-named field is bounded
        /// differently per class.
        /// </summary>
        public void Normalize()
        {
            if (xx != null) if (xx.Length > 16) xx = xx.Substring(0, 16);
            if (xh != null) if (xh.Length > 16) xh = xh.Substring(0, 16);
            if (platbaxx != null) if (platbaxx.Length > 6) platbaxx = platbaxx.Substring(0, 6);
            if (platbadruh != null) if (platbadruh.Length > 1) platbadruh = platbadruh.Substring(0, 1);
            if (popis != null) if (popis.Length > 80) popis = popis.Substring(0, 80);
            if (kartadruh != null) if (kartadruh.Length > 30) kartadruh = kartadruh.Substring(0, 30);
            if (kartakod != null) if (kartakod.Length > 50) kartakod = kartakod.Substring(0, 50);
            if (ac != null) if (ac.Length > 50) ac = ac.Substring(0, 50);
            if (pin != null) if (pin.Length > 1) pin = pin.Substring(0, 1);
            if (tid != null) if (tid.Length > 11) tid = tid.Substring(0, 11);
        }
    }

    /// <summary>
    /// Holds a wide row with kod, mn and many decimal? fields such as cennik, cena, the zl_ group
    /// and the cm_ group, plus sadzba_dph. It has three plain bools, zmazany, ina_cena and dotacia,
    /// which read false when unset. No decimal is computed from another here; each is kept as set.
    /// </summary>
    public class PCKASADOKR : IDTO
    {
        public string xx;
        public string xh;
        public int? xn;
        public string kod;
        public decimal? mn;
        public decimal? mnnz;
        public decimal? cennik;
        public decimal? cena_t;
        public string zl_typ;
        public decimal? zl_ta;
        public decimal? zl_tb;
        public decimal? zl_ts;
        public decimal? zl_tz;
        public decimal? zl_t;
        public decimal? zlava;
        public decimal? cena;
        public decimal? suma;
        public string akcia;
        public decimal? sadzba_dph;
        public string censkup;
        public bool zmazany;
        public bool ina_cena;
        public string vyr_cislo;
        public DateOnly? zaruka;
        public bool dotacia;
        public decimal? cm_cenn;
        public decimal? cm_jedn;
        public decimal? cm_bdph;
        public decimal? cm_suma;
        public string znazov;
        public decimal? zlavazakl;
        public string poznamka;
        public string predavac;
        public string ekasa_ktg;
        public string ekasa_dan0;
        public string ekasa_origdok;
        public string bloktyp;
        public string blokxx;
        public string str;
        public string zak;
        public string kp;
        public int? xc;
        public string xio;
        public string xuo;
        public DateTime? xid;
        public DateTime? xud;
        public string flg_dph;
        public string obpxx;
        public int? blok;
        public string signature;

        /// <summary>
        /// Caps 23 string fields. Five of them keep a single character: zl_typ, ekasa_ktg,
        /// ekasa_dan0, bloktyp and flg_dph. ekasa_origdok gets 44, the same width as bkp in
        /// PCKASADOKH, and signature gets 120.
        /// </summary>
        public void Normalize()
        {
            if (xx != null) if (xx.Length > 16) xx = xx.Substring(0, 16);
            if (xh != null) if (xh.Length > 16) xh = xh.Substring(0, 16);
            if (kod != null) if (kod.Length > 20) kod = kod.Substring(0, 20);
            if (zl_typ != null) if (zl_typ.Length > 1) zl_typ = zl_typ.Substring(0, 1);
            // akcia is capped at 8 here, as in OBPSHOPCART, and ncakcia and pcakcia in OBVWIZ
            // share that width.
            if (akcia != null) if (akcia.Length > 8) akcia = akcia.Substring(0, 8);
            if (censkup != null) if (censkup.Length > 6) censkup = censkup.Substring(0, 6);
            if (vyr_cislo != null) if (vyr_cislo.Length > 50) vyr_cislo = vyr_cislo.Substring(0, 50);
            if (znazov != null) if (znazov.Length > 200) znazov = znazov.Substring(0, 200);
            if (poznamka != null) if (poznamka.Length > 250) poznamka = poznamka.Substring(0, 250);
            if (predavac != null) if (predavac.Length > 8) predavac = predavac.Substring(0, 8);
            if (ekasa_ktg != null) if (ekasa_ktg.Length > 1) ekasa_ktg = ekasa_ktg.Substring(0, 1);
            if (ekasa_dan0 != null) if (ekasa_dan0.Length > 1) ekasa_dan0 = ekasa_dan0.Substring(0, 1);
            if (ekasa_origdok != null) if (ekasa_origdok.Length > 44) ekasa_origdok = ekasa_origdok.Substring(0, 44);
            if (bloktyp != null) if (bloktyp.Length > 1) bloktyp = bloktyp.Substring(0, 1);
            if (blokxx != null) if (blokxx.Length > 16) blokxx = blokxx.Substring(0, 16);
            if (str != null) if (str.Length > 16) str = str.Substring(0, 16);
            if (zak != null) if (zak.Length > 16) zak = zak.Substring(0, 16);
            if (kp != null) if (kp.Length > 16) kp = kp.Substring(0, 16);
            if (xio != null) if (xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null) if (xuo.Length > 30) xuo = xuo.Substring(0, 30);
            if (flg_dph != null) if (flg_dph.Length > 1) flg_dph = flg_dph.Substring(0, 1);
            if (obpxx != null) if (obpxx.Length > 16) obpxx = obpxx.Substring(0, 16);
            if (signature != null) if (signature.Length > 120) signature = signature.Substring(0, 120);
        }
    }

    /// <summary>
    /// Holds a row with klavesy, typ, nazov, sada and an int? farba. farba has no range check, so
    /// any int or null is kept.
    /// </summary>
    public class PCKASAHOTH : IDTO
    {
        public int? xc;
        public DateTime? xid;
        public string xio;
        public DateTime? xud;
        public string xuo;
        public string xx;
        public string klavesy;
        public string typ;
        public string nazov;
        public int? farba;
        public string sada;

        /// <summary>
        /// Caps xx at 14, the narrowest xx in this file, so a 16-character xx loses its last 2
        /// characters. typ keeps one character, and klavesy and sada keep 6.
        /// </summary>
        public void Normalize()
        {
            if (xio != null) if (xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null) if (xuo.Length > 30) xuo = xuo.Substring(0, 30);
            if (xx != null) if (xx.Length > 14) xx = xx.Substring(0, 14);
            if (klavesy != null) if (klavesy.Length > 6) klavesy = klavesy.Substring(0, 6);
            if (typ != null) if (typ.Length > 1) typ = typ.Substring(0, 1);
            if (nazov != null) if (nazov.Length > 30) nazov = nazov.Substring(0, 30);
            if (sada != null) if (sada.Length > 6) sada = sada.Substring(0, 6);
        }
    }

    /// <summary>
    /// Holds a row with xh, xn and the strings prikaz and hodnota, along with the xc, xid, xio, xud
    /// and xuo fields. The dates and ints pass through Normalize unchanged.
    /// </summary>
    public class PCKASAHOTR : IDTO
    {
        public int? xc;
        public DateTime? xid;
        public string xio;
        public DateTime? xud;
        public string xuo;
        public string xx;
        public string xh;
        public int? xn;
        public string prikaz;
        public string hodnota;

        /// <summary>
        /// xh is capped at 14, the width of xx in PCKASAHOTH, not the 16 used for xh in the other
        /// classes, so a 16-character xh is cut to 14 here. prikaz gets 8 characters and hodnota
        /// 250.
        /// </summary>
        public void Normalize()
        {
            if (xio != null) if (xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null) if (xuo.Length > 30) xuo = xuo.Substring(0, 30);
            if (xx != null) if (xx.Length > 16) xx = xx.Substring(0, 16);
            if (xh != null) if (xh.Length > 14) xh = xh.Substring(0, 14);
            if (prikaz != null) if (prikaz.Length > 8) prikaz = prikaz.Substring(0, 8);
            if (hodnota != null) if (hodnota.Length > 250) hodnota = hodnota.Substring(0, 250);
        }
    }
}
