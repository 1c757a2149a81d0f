/*
 * Declares plain data records made of public fields, one class per record kind, each implementing
 * IDTO and each with its own Normalize method. Normalize changes the instance in place. For every
 * string field of its class, it leaves null and short values alone and cuts any longer value to a
 * fixed maximum number of characters. Numbers, dates and bools are never touched. The classes
 * share no state and never call one another; they are linked only by fields with the same name and
 * width, such as firma at 10 and pobocka at 6 characters. Callers set the fields and then call
 * Normalize, because values assigned after the call are not cut.
 */
using System;

namespace TangramLib.dbmodel
{
    /// <summary>
    /// Record whose money fields are nullable decimals, many in sum/scm pairs, and whose dates are
    /// DateOnly? values. Nothing checks the fields when they are assigned; only Normalize bounds
    /// the strings, and it leaves the numeric and date fields exactly as set.
    /// </summary>
    public class FAV : IDTO
    {
            /// <summary>
            /// Bounded to 16 characters by Normalize, the same width as favxx in FAVROZUCT. A value
            /// that has passed through Normalize here therefore fits that field without being cut
            /// again.
            /// </summary>
            public string xx;
            /// <summary>
            /// Nullable int with no range check anywhere in this class; null means unset, distinct
            /// from 0.
            /// </summary>
            public int? xc;
            public string df;
            public string faktc;
            public string uctkod;
            public string uctflg;
            public string uo;
            public string firma;
            public string pobocka;
            public string firmanazov;
            public string icdph;
            public string uicdph;
            public string trasa;
            public decimal? skonto;
            public string vs;
            public string ks;
            public string ss;
            public string popis;
            public string sp_uhrady;
            public string c_kodbuctu;
            /// <summary>
            /// DateOnly? fields hold a calendar date with no time part. The xid and xud stamps
            /// further down are DateTime? and keep the time of day.
            /// </summary>
            public DateOnly? d_splatn;
            public DateOnly? d_vystav;
            public DateOnly? d_zdanpl;
            public DateOnly? d_zauct;
            public DateOnly? d_kurzdph;
            public DateOnly? d_uhrad;
            public DateOnly? d_oss;
            public DateOnly? kvdatum;
            public string str;
            public string zak;
            public string kp;
            public string kampan;
            public string lead;
            public string objcis;
            public string incoterm;
            public string ittext;
            public string text;
            public string footer;
            public string prilohy;
            public decimal? sumbd;
            public decimal? sumdan;
            public decimal? sumzal;
            public decimal? sumzao;
            public decimal? sumuhr;
            public string c;
            public decimal? kurz;
            public decimal? kurzdph;
            public decimal? scmbd;
            public decimal? scmdan;
            public decimal? scmzal;
            public decimal? scmzao;
            public decimal? scmuhr;
            public string vznikflg;
            public string flg_round;
            /// <summary>
            /// Non-nullable bool, so a record built without setting it reads false, unlike the
            /// nullable numbers, which read null.
            /// </summary>
            public bool schvalena;
            public string obchzast;
            public string povodna;
            public DateOnly? d_povodna;
            public string edistav;
            public string edipozn;
            public string efastav;
            public string efapozn;
            public bool moss;
            public string mailsent;
            public bool f_dph68;
            public decimal? zalcerp;
            public decimal? zalzost;
            public string xp;
            public string xio;
            public DateTime? xid;
            public string xuo;
            public DateTime? xud;

            /// <summary>
            /// Each statement tests one field, and only when it is non-null and longer than its
            /// limit replaces it with its first N characters. For example, firma "ABCDEFGHIJKL" (12
            /// characters) becomes "ABCDEFGHIJ" (limit 10). A null stays null and an empty string
            /// stays empty. A second call changes nothing because every field already fits. Length
            /// is string.Length, counted in UTF-16 code units.
            /// </summary>
            public void Normalize()
            {
                // The null test comes first because && stops evaluating there, so Length is never
                // read on a null reference, which would throw.
                if(this.xx!=null && this.xx.Length>16) { this.xx = this.xx.Substring(0, 16); } 
                if(this.df!=null && this.df.Length>6) { this.df = this.df.Substring(0, 6); } 
                if(this.faktc!=null && this.faktc.Length>12) { this.faktc = this.faktc.Substring(0, 12); } 
                if(this.uctkod!=null && this.uctkod.Length>6) { this.uctkod = this.uctkod.Substring(0, 6); } 
                // With a limit of 1 only the first character survives, so "AB" becomes "A"; the
                // same holds for the other one-character fields below.
                if(this.uctflg!=null && this.uctflg.Length>1) { this.uctflg = this.uctflg.Substring(0, 1); } 
                if(this.uo!=null && this.uo.Length>6) { this.uo = this.uo.Substring(0, 6); } 
                if(this.firma!=null && this.firma.Length>10) { this.firma = this.firma.Substring(0, 10); } 
                if(this.pobocka!=null && this.pobocka.Length>6) { this.pobocka = this.pobocka.Substring(0, 6); } 
                // Allows 250 characters, well above the 40-character nazov1 and nazov2 fields of
                // FIRMY, so a name assembled from those two fits here.
                if(this.firmanazov!=null && this.firmanazov.Length>250) { this.firmanazov = this.firmanazov.Substring(0, 250); } 
                if(this.icdph!=null && this.icdph.Length>16) { this.icdph = this.icdph.Substring(0, 16); } 
                if(this.uicdph!=null && this.uicdph.Length>16) { this.uicdph = this.uicdph.Substring(0, 16); } 
                if(this.trasa!=null && this.trasa.Length>10) { this.trasa = this.trasa.Substring(0, 10); } 
                if(this.vs!=null && this.vs.Length>30) { this.vs = this.vs.Substring(0, 30); } 
                // ks is cut to 4 characters here and in FINPPR and FINR, so the three classes
                // agree on its width.
                if(this.ks!=null && this.ks.Length>4) { this.ks = this.ks.Substring(0, 4); } 
                if(this.ss!=null && this.ss.Length>10) { this.ss = this.ss.Substring(0, 10); } 
                if(this.popis!=null && this.popis.Length>60) { this.popis = this.popis.Substring(0, 60); } 
                if(this.sp_uhrady!=null && this.sp_uhrady.Length>1) { this.sp_uhrady = this.sp_uhrady.Substring(0, 1); } 
                if(this.c_kodbuctu!=null && this.c_kodbuctu.Length>6) { this.c_kodbuctu = this.c_kodbuctu.Substring(0, 6); } 
                if(this.str!=null && this.str.Length>16) { this.str = this.str.Substring(0, 16); } 
                if(this.zak!=null && this.zak.Length>16) { this.zak = this.zak.Substring(0, 16); } 
                if(this.kp!=null && this.kp.Length>16) { this.kp = this.kp.Substring(0, 16); } 
                if(this.kampan!=null && this.kampan.Length>16) { this.kampan = this.kampan.Substring(0, 16); } 
                if(this.lead!=null && this.lead.Length>16) { this.lead = this.lead.Substring(0, 16); } 
                if(this.objcis!=null && this.objcis.Length>20) { this.objcis = this.objcis.Substring(0, 20); } 
                if(this.incoterm!=null && this.incoterm.Length>3) { this.incoterm = this.incoterm.Substring(0, 3); } 
                if(this.ittext!=null && this.ittext.Length>30) { this.ittext = this.ittext.Substring(0, 30); } 
                // 2000 is the largest limit in this class, shared with efapozn below. Texts up to
                // that length pass through unchanged.
                if(this.text!=null && this.text.Length>2000) { this.text = this.text.Substring(0, 2000); } 
                if(this.footer!=null && this.footer.Length>6) { this.footer = this.footer.Substring(0, 6); } 
                if(this.prilohy!=null && this.prilohy.Length>40) { this.prilohy = this.prilohy.Substring(0, 40); } 
                // Limit 3. A 5-character value keeps its first 3 characters.
                if(this.c!=null && this.c.Length>3) { this.c = this.c.Substring(0, 3); } 
                if(this.vznikflg!=null && this.vznikflg.Length>1) { this.vznikflg = this.vznikflg.Substring(0, 1); } 
                if(this.flg_round!=null && this.flg_round.Length>1) { this.flg_round = this.flg_round.Substring(0, 1); } 
                if(this.obchzast!=null && this.obchzast.Length>10) { this.obchzast = this.obchzast.Substring(0, 10); } 
                if(this.povodna!=null && this.povodna.Length>30) { this.povodna = this.povodna.Substring(0, 30); } 
                // edistav and efastav keep one character while their companion note fields keep
                // 250 and 2000.
                if(this.edistav!=null && this.edistav.Length>1) { this.edistav = this.edistav.Substring(0, 1); } 
                if(this.edipozn!=null && this.edipozn.Length>250) { this.edipozn = this.edipozn.Substring(0, 250); } 
                if(this.efastav!=null && this.efastav.Length>1) { this.efastav = this.efastav.Substring(0, 1); } 
                if(this.efapozn!=null && this.efapozn.Length>2000) { this.efapozn = this.efapozn.Substring(0, 2000); } 
                if(this.mailsent!=null && this.mailsent.Length>60) { this.mailsent = this.mailsent.Substring(0, 60); } 
                // xp is 6 characters and xio/xuo are 30 in every class that has them, so these
                // widths stay in step across the file.
                if(this.xp!=null && this.xp.Length>6) { this.xp = this.xp.Substring(0, 6); } 
                if(this.xio!=null && this.xio.Length>30) { this.xio = this.xio.Substring(0, 30); } 
                if(this.xuo!=null && this.xuo.Length>30) { this.xuo = this.xuo.Substring(0, 30); } 
            }

    }
    /// <summary>
    /// Record whose favxx field has the same 16-character limit as FAV.xx. Nothing in this code
    /// enforces any link between the two beyond that matching width.
    /// </summary>
    public class FAVROZUCT : IDTO
    {
            public string xh;
            public int? xn;
            public string typ;
            public decimal? scmbd;
            public decimal? sumbd;
            /// <summary>
            /// Besides sumbd and scmbd, this record adds sumbduct; like every decimal here it is
            /// stored as assigned, with no rounding or range check.
            /// </summary>
            public decimal? sumbduct;
            public decimal? scmdan;
            public decimal? sumdan;
            public string dphtyp;
            public string kvoddiel;
            /// <summary>
            /// 16 characters, matching FAV.xx, so a value normalized there is not shortened again
            /// here.
            /// </summary>
            public string favxx;
            public decimal? sumzal;
            public decimal? scmzal;
            public decimal? sumsal;
            public decimal? scmsal;
            public string mena;
            public string kvtd;
            public string ucet;
            public string str;
            public string zak;
            public string kp;
            public string firma;
            public string pobocka;
            public string vs;
            public string ss;
            public string popis;
            public string skladhxx;
            /// <summary>
            /// Non-nullable bool defaulting to false, so it cannot express an unknown state.
            /// </summary>
            public bool f_strana;
            /// <summary>
            /// Nullable decimal, unlike the string field flg_dph below, which Normalize cuts to a
            /// single character.
            /// </summary>
            public decimal? sadzba_dph;
            public string flg_dph;

            /// <summary>
            /// Applies the same null-then-length test to all eighteen string fields of this record;
            /// decimals and the bool stay as set.
            /// </summary>
            public void Normalize()
            {
                if(this.xh!=null && this.xh.Length>16) { this.xh = this.xh.Substring(0, 16); } 
                if(this.typ!=null && this.typ.Length>1) { this.typ = this.typ.Substring(0, 1); } 
                if(this.dphtyp!=null && this.dphtyp.Length>6) { this.dphtyp = this.dphtyp.Substring(0, 6); } 
                if(this.kvoddiel!=null && this.kvoddiel.Length>2) { this.kvoddiel = this.kvoddiel.Substring(0, 2); } 
                if(this.favxx!=null && this.favxx.Length>16) { this.favxx = this.favxx.Substring(0, 16); } 
                // mena keeps at most 3 characters here and in FINPPR.
                if(this.mena!=null && this.mena.Length>3) { this.mena = this.mena.Substring(0, 3); } 
                if(this.kvtd!=null && this.kvtd.Length>2) { this.kvtd = this.kvtd.Substring(0, 2); } 
                // ucet is 12 characters here, in FINPPR and in FINR, so values move between these
                // records without loss.
                if(this.ucet!=null && this.ucet.Length>12) { this.ucet = this.ucet.Substring(0, 12); } 
                if(this.str!=null && this.str.Length>16) { this.str = this.str.Substring(0, 16); } 
                if(this.zak!=null && this.zak.Length>16) { this.zak = this.zak.Substring(0, 16); } 
                if(this.kp!=null && this.kp.Length>16) { this.kp = this.kp.Substring(0, 16); } 
                if(this.firma!=null && this.firma.Length>10) { this.firma = this.firma.Substring(0, 10); } 
                if(this.pobocka!=null && this.pobocka.Length>6) { this.pobocka = this.pobocka.Substring(0, 6); } 
                if(this.vs!=null && this.vs.Length>30) { this.vs = this.vs.Substring(0, 30); } 
                if(this.ss!=null && this.ss.Length>10) { this.ss = this.ss.Substring(0, 10); } 
                if(this.popis!=null && this.popis.Length>60) { this.popis = this.popis.Substring(0, 60); } 
                // Shares the 16-character width of the other xx/xh-style fields in this file.
                if(this.skladhxx!=null && this.skladhxx.Length>16) { this.skladhxx = this.skladhxx.Substring(0, 16); } 
                if(this.flg_dph!=null && this.flg_dph.Length>1) { this.flg_dph = this.flg_dph.Substring(0, 1); } 
            }

    }
    /// <summary>
    /// Record that mixes DateTime? stamps (xid, xud) with a DateOnly? date (xvd); Normalize bounds
    /// only its strings.
    /// </summary>
    public class FINH : IDTO
    {
            public string xx;
            public int? xc;
            public string uo;
            /// <summary>
            /// DateOnly?, so any time of day is dropped when a value is stored here.
            /// </summary>
            public DateOnly? datum;
            public string kod;
            public string druhdok;
            /// <summary>
            /// Nullable int with no range enforced; null marks an unset number.
            /// </summary>
            public int? cdok;
            public string popis;
            public string osoba;
            public string sklad;
            public string xp;
            public string xio;
            public DateTime? xid;
            public string xuo;
            public DateTime? xud;
            public string xvo;
            public DateOnly? xvd;

            /// <summary>
            /// Cuts each of the eleven string fields to its limit when longer. Nullable ints, dates
            /// and stamps are left as they are.
            /// </summary>
            public void Normalize()
            {
                if(this.xx!=null && this.xx.Length>16) { this.xx = this.xx.Substring(0, 16); } 
                if(this.uo!=null && this.uo.Length>6) { this.uo = this.uo.Substring(0, 6); } 
                if(this.kod!=null && this.kod.Length>6) { this.kod = this.kod.Substring(0, 6); } 
                if(this.druhdok!=null && this.druhdok.Length>1) { this.druhdok = this.druhdok.Substring(0, 1); } 
                if(this.popis!=null && this.popis.Length>60) { this.popis = this.popis.Substring(0, 60); } 
                // 60 characters, the same as popis on the line above.
                if(this.osoba!=null && this.osoba.Length>60) { this.osoba = this.osoba.Substring(0, 60); } 
                // 3 characters, the same as the sklad field of FIRMY.
                if(this.sklad!=null && this.sklad.Length>3) { this.sklad = this.sklad.Substring(0, 3); } 
                if(this.xp!=null && this.xp.Length>6) { this.xp = this.xp.Substring(0, 6); } 
                if(this.xio!=null && this.xio.Length>30) { this.xio = this.xio.Substring(0, 30); } 
                if(this.xuo!=null && this.xuo.Length>30) { this.xuo = this.xuo.Substring(0, 30); } 
                // xvo gets the same 30-character limit as xio and xuo.
                if(this.xvo!=null && this.xvo.Length>30) { this.xvo = this.xvo.Substring(0, 30); } 
            }

    }
    /// <summary>
    /// Smallest record in the file. Two decimals are stored unchanged, and Normalize bounds its
    /// three strings.
    /// </summary>
    public class FINP : IDTO
    {
            /// <summary>
            /// Kept as a string, so Normalize limits only its length, never its value. An
            /// 8-character input keeps its first 6 characters.
            /// </summary>
            public string rok;
            public string kod;
            public decimal? sumacm;
            public decimal? sumauc;
            public string xio;
            public DateTime? xid;

            public void Normalize()
            {
                // Same 6-character limit as kod on the next line.
                if(this.rok!=null && this.rok.Length>6) { this.rok = this.rok.Substring(0, 6); } 
                if(this.kod!=null && this.kod.Length>6) { this.kod = this.kod.Substring(0, 6); } 
                if(this.xio!=null && this.xio.Length>30) { this.xio = this.xio.Substring(0, 30); } 
            }

    }
    /// <summary>
    /// Record with two DateOnly? dates, two non-nullable bools and a handful of bounded strings.
    /// </summary>
    public class FINPPH : IDTO
    {
            public string xx;
            public int? xc;
            public string xio;
            public DateTime? xid;
            public string xuo;
            public DateTime? xud;
            public int? cdok;
            public DateOnly? d_vystav;
            public DateOnly? d_splatn;
            public string kodbuctu;
            public string popis;
            public string f_stav;
            /// <summary>
            /// Both bools default to false when not set.
            /// </summary>
            public bool vybavene;
            public bool f_zahr;
            public string edistav;
            public string edipozn;

            /// <summary>
            /// Cuts all eight string fields of this record; numbers, dates and bools stay as set.
            /// </summary>
            public void Normalize()
            {
                if(this.xx!=null && this.xx.Length>16) { this.xx = this.xx.Substring(0, 16); } 
                if(this.xio!=null && this.xio.Length>30) { this.xio = this.xio.Substring(0, 30); } 
                if(this.xuo!=null && this.xuo.Length>30) { this.xuo = this.xuo.Substring(0, 30); } 
                if(this.kodbuctu!=null && this.kodbuctu.Length>6) { this.kodbuctu = this.kodbuctu.Substring(0, 6); } 
                if(this.popis!=null && this.popis.Length>60) { this.popis = this.popis.Substring(0, 60); } 
                if(this.f_stav!=null && this.f_stav.Length>1) { this.f_stav = this.f_stav.Substring(0, 1); } 
                if(this.edistav!=null && this.edistav.Length>1) { this.edistav = this.edistav.Substring(0, 1); } 
                // edipozn keeps 250 characters here, as in FAV.
                if(this.edipozn!=null && this.edipozn.Length>250) { this.edipozn = this.edipozn.Substring(0, 250); } 
            }

    }
    /// <summary>
    /// Record holding both xx and xh, each bounded to 16 characters, together with payment text
    /// fields.
    /// </summary>
    public class FINPPR : IDTO
    {
            public string xx;
            public string xh;
            public int? xc;
            public string xio;
            public DateTime? xid;
            public string xuo;
            public DateTime? xud;
            public int? xn;
            public string popis;
            /// <summary>
            /// Stored as a decimal, while sumvs below is a string, so the two are not kept in sync
            /// by any code here.
            /// </summary>
            public decimal? suma;
            public string mena;
            /// <summary>
            /// Normalize treats this as plain text and cuts it to 20 characters without checking
            /// that it holds a number.
            /// </summary>
            public string sumvs;
            public string vs;
            public string ks;
            public string ss;
            public string firma;
            public string pobocka;
            /// <summary>
            /// 34 characters, the same width as bankucet in FINR.
            /// </summary>
            public string bankucet;
            public string poplatok;
            public string ptitul;
            public string priorita;
            public string origmodul;
            public string origdoklad;
            public string origxx;
            public string kontrola_icdph;
            public string kontrola_iban;
            public string ucet;

            /// <summary>
            /// Applies the null-then-length cut to all twenty-two string fields of this record;
            /// suma, xc and xn stay unchanged.
            /// </summary>
            public void Normalize()
            {
                if(this.xx!=null && this.xx.Length>16) { this.xx = this.xx.Substring(0, 16); } 
                if(this.xh!=null && this.xh.Length>16) { this.xh = this.xh.Substring(0, 16); } 
                if(this.xio!=null && this.xio.Length>30) { this.xio = this.xio.Substring(0, 30); } 
                if(this.xuo!=null && this.xuo.Length>30) { this.xuo = this.xuo.Substring(0, 30); } 
                if(this.popis!=null && this.popis.Length>60) { this.popis = this.popis.Substring(0, 60); } 
                if(this.mena!=null && this.mena.Length>3) { this.mena = this.mena.Substring(0, 3); } 
                if(this.sumvs!=null && this.sumvs.Length>20) { this.sumvs = this.sumvs.Substring(0, 20); } 
                if(this.vs!=null && this.vs.Length>30) { this.vs = this.vs.Substring(0, 30); } 
                if(this.ks!=null && this.ks.Length>4) { this.ks = this.ks.Substring(0, 4); } 
                if(this.ss!=null && this.ss.Length>10) { this.ss = this.ss.Substring(0, 10); } 
                if(this.firma!=null && this.firma.Length>10) { this.firma = this.firma.Substring(0, 10); } 
                if(this.pobocka!=null && this.pobocka.Length>6) { this.pobocka = this.pobocka.Substring(0, 6); } 
                // A 40-character input keeps its first 34 characters.
                if(this.bankucet!=null && this.bankucet.Length>34) { this.bankucet = this.bankucet.Substring(0, 34); } 
                if(this.poplatok!=null && this.poplatok.Length>1) { this.poplatok = this.poplatok.Substring(0, 1); } 
                if(this.ptitul!=null && this.ptitul.Length>3) { this.ptitul = this.ptitul.Substring(0, 3); } 
                if(this.priorita!=null && this.priorita.Length>1) { this.priorita = this.priorita.Substring(0, 1); } 
                if(this.origmodul!=null && this.origmodul.Length>3) { this.origmodul = this.origmodul.Substring(0, 3); } 
                if(this.origdoklad!=null && this.origdoklad.Length>30) { this.origdoklad = this.origdoklad.Substring(0, 30); } 
                // 16 characters, the same width as the xx fields, so an xx value taken from
                // another record fits here whole.
                if(this.origxx!=null && this.origxx.Length>16) { this.origxx = this.origxx.Substring(0, 16); } 
                // Both kontrola_ fields share a 60-character limit.
                if(this.kontrola_icdph!=null && this.kontrola_icdph.Length>60) { this.kontrola_icdph = this.kontrola_icdph.Substring(0, 60); } 
                if(this.kontrola_iban!=null && this.kontrola_iban.Length>60) { this.kontrola_iban = this.kontrola_iban.Substring(0, 60); } 
                if(this.ucet!=null && this.ucet.Length>12) { this.ucet = this.ucet.Substring(0, 12); } 
            }

    }
    /// <summary>
    /// Record with the widest mix of amounts, rates and codes in this file, bounded only where its
    /// fields are strings.
    /// </summary>
    public class FINR : IDTO
    {
            public string xx;
            public int? xc;
            public string xh;
            public int? xn;
            public DateOnly? datum;
            public string pohyb;
            public string oper;
            public string curr;
            /// <summary>
            /// All decimals here are stored as assigned; no sign, scale or rounding is applied.
            /// </summary>
            public decimal? deltacm;
            public decimal? deltauc;
            public decimal? sumacurr;
            public decimal? sumacm;
            public decimal? sumauc;
            public decimal? dphsuma;
            public decimal? dphuc;
            public string dphtyp;
            public string icdph;
            public string kvoddiel;
            public string kvorigdok;
            public decimal? kvdphuc;
            public string kvtd;
            /// <summary>
            /// percnz and percnd are nullable ints with no range enforced by this class.
            /// </summary>
            public int? percnz;
            public int? percnd;
            /// <summary>
            /// Non-nullable bool defaulting to false, as are proforma and f_info.
            /// </summary>
            public bool komkurz;
            public decimal? kurz;
            public string ucet;
            public string str;
            public string zak;
            public string kp;
            public string firma;
            public string pobocka;
            public string vs;
            public string ks;
            public string ss;
            public DateOnly? d_splatn;
            public bool proforma;
            public string bankucet;
            public string popis;
            public string invcis;
            public bool f_info;
            public string xio;
            public DateTime? xid;
            public string xuo;
            public DateTime? xud;

            /// <summary>
            /// Cuts all twenty-four string fields of this record to their limits; numbers, dates
            /// and bools are left untouched.
            /// </summary>
            public void Normalize()
            {
                if(this.xx!=null && this.xx.Length>16) { this.xx = this.xx.Substring(0, 16); } 
                if(this.xh!=null && this.xh.Length>16) { this.xh = this.xh.Substring(0, 16); } 
                if(this.pohyb!=null && this.pohyb.Length>1) { this.pohyb = this.pohyb.Substring(0, 1); } 
                if(this.oper!=null && this.oper.Length>6) { this.oper = this.oper.Substring(0, 6); } 
                // 3 characters, like mena in the other records.
                if(this.curr!=null && this.curr.Length>3) { this.curr = this.curr.Substring(0, 3); } 
                if(this.dphtyp!=null && this.dphtyp.Length>6) { this.dphtyp = this.dphtyp.Substring(0, 6); } 
                // 16 characters here, the same as FAV.icdph but far below FIRMY.icdph at 250, so a
                // longer value is cut when this record is normalized.
                if(this.icdph!=null && this.icdph.Length>16) { this.icdph = this.icdph.Substring(0, 16); } 
                if(this.kvoddiel!=null && this.kvoddiel.Length>2) { this.kvoddiel = this.kvoddiel.Substring(0, 2); } 
                if(this.kvorigdok!=null && this.kvorigdok.Length>30) { this.kvorigdok = this.kvorigdok.Substring(0, 30); } 
                if(this.kvtd!=null && this.kvtd.Length>2) { this.kvtd = this.kvtd.Substring(0, 2); } 
                if(this.ucet!=null && this.ucet.Length>12) { this.ucet = this.ucet.Substring(0, 12); } 
                if(this.str!=null && this.str.Length>16) { this.str = this.str.Substring(0, 16); } 
                if(this.zak!=null && this.zak.Length>16) { this.zak = this.zak.Substring(0, 16); } 
                if(this.kp!=null && this.kp.Length>16) { this.kp = this.kp.Substring(0, 16); } 
                if(this.firma!=null && this.firma.Length>10) { this.firma = this.firma.Substring(0, 10); } 
                if(this.pobocka!=null && this.pobocka.Length>6) { this.pobocka = this.pobocka.Substring(0, 6); } 
                if(this.vs!=null && this.vs.Length>30) { this.vs = this.vs.Substring(0, 30); } 
                if(this.ks!=null && this.ks.Length>4) { this.ks = this.ks.Substring(0, 4); } 
                if(this.ss!=null && this.ss.Length>10) { this.ss = this.ss.Substring(0, 10); } 
                if(this.bankucet!=null && this.bankucet.Length>34) { this.bankucet = this.bankucet.Substring(0, 34); } 
                if(this.popis!=null && this.popis.Length>60) { this.popis = this.popis.Substring(0, 60); } 
                // invcis keeps at most 16 characters.
                if(this.invcis!=null && this.invcis.Length>16) { this.invcis = this.invcis.Substring(0, 16); } 
                if(this.xio!=null && this.xio.Length>30) { this.xio = this.xio.Substring(0, 30); } 
                if(this.xuo!=null && this.xuo.Length>30) { this.xuo = this.xuo.Substring(0, 30); } 
            }

    }
    /// <summary>
    /// Largest record. Every one of its string fields has a limit in Normalize, and the numeric,
    /// date and bool fields have none.
    /// </summary>
    public class FIRMY : IDTO
    {
            /// <summary>
            /// 17 characters here instead of the 16 used for xx elsewhere. It matches firmaxx in
            /// FIRAKTIVITY and odbskup below.
            /// </summary>
            public string xx;
            public int? xc;
            public string xio;
            public DateTime? xid;
            public string xuo;
            public DateTime? xud;
            public string firma;
            public string pobocka;
            public string f;
            /// <summary>
            /// The @ prefix lets the C# keyword do serve as a field name; the field itself is named
            /// do.
            /// </summary>
            public string @do;
            public string neaktivna;
            public string ico;
            public string dicdu;
            /// <summary>
            /// Allows 250 characters, whereas the icdph fields of FAV and FINR allow 16. A value
            /// longer than 16 copied there loses its tail when that record is normalized.
            /// </summary>
            public string icdph;
            public string danurad;
            public string nazov1;
            public string nazov2;
            public string ulica;
            public string mesto;
            public string psc;
            public string stat;
            public string okres;
            public string kraj;
            public string kluc1;
            public string kluc2;
            public string kluc3;
            public string telefon;
            public string www;
            public string email;
            public bool marketing;
            public string fax;
            /// <summary>
            /// zlavapr, zlava and penale are decimals with no range check here; only zlavatyp is
            /// bounded, to one character.
            /// </summary>
            public decimal? zlavapr;
            public string zlavatyp;
            public decimal? zlava;
            public decimal? penale;
            /// <summary>
            /// Nullable int; null means unset rather than zero.
            /// </summary>
            public int? dnis;
            public string ss;
            public string censkup;
            public string odbskup;
            public string trasa;
            public string obchzast;
            public string default_dl;
            public string default_df;
            public bool default_hd;
            public string skalias;
            public string sklad;
            public string xp;
            public string saldo_kon;
            /// <summary>
            /// saldo_max, saldo_lps and saldo_dps are stored as assigned. Only the string fields
            /// saldo_kon and saldo_mail are bounded.
            /// </summary>
            public decimal? saldo_max;
            public decimal? saldo_lps;
            public int? saldo_dps;
            public string saldo_mail;
            public bool zakaz_f;
            public string spuhrady;
            public string evidcis;
            public string ucty;
            public string adresa;
            public string poznamka;
            public string druh_statu;
            public string dl_poradie;
            public string c_kodbuctu;
            public string register;
            public string lieh_dp;
            public string lieh_evc;
            public int? lieh_idd;
            public string tabak_id;
            public string perioda_fap;
            public string perioda_fav;
            /// <summary>
            /// Like the other bools in this record, it defaults to false when not set.
            /// </summary>
            public bool fav_pobocka;
            public decimal? rozdiel_max_fap;
            public decimal? rozdiel_max_pr;
            public int? minexp;
            public bool f_dph68;
            public bool f_ncpovol;
            public bool f_edi;
            public bool f_efa;
            public string fapuctkod;
            public string flg_eshop;
            public string delivery_company;
            public string delivery_name;
            public string delivery_firstname;
            public string delivery_lastname;
            public string delivery_addr1;
            public string delivery_addr2;
            public string delivery_post;
            public string delivery_city;
            public string delivery_country;

            /// <summary>
            /// Cuts each of the sixty-five string fields when it is longer than its limit. Each
            /// test is independent, so their order does not affect the result.
            /// </summary>
            public void Normalize()
            {
                if(this.xx!=null && this.xx.Length>17) { this.xx = this.xx.Substring(0, 17); } 
                if(this.xio!=null && this.xio.Length>30) { this.xio = this.xio.Substring(0, 30); } 
                if(this.xuo!=null && this.xuo.Length>30) { this.xuo = this.xuo.Substring(0, 30); } 
                if(this.firma!=null && this.firma.Length>10) { this.firma = this.firma.Substring(0, 10); } 
                if(this.pobocka!=null && this.pobocka.Length>6) { this.pobocka = this.pobocka.Substring(0, 6); } 
                if(this.f!=null && this.f.Length>1) { this.f = this.f.Substring(0, 1); } 
                // The @ prefix is required on every use of this field, here as well.
                if(this.@do!=null && this.@do.Length>1) { this.@do = this.@do.Substring(0, 1); } 
                if(this.neaktivna!=null && this.neaktivna.Length>1) { this.neaktivna = this.neaktivna.Substring(0, 1); } 
                if(this.ico!=null && this.ico.Length>12) { this.ico = this.ico.Substring(0, 12); } 
                if(this.dicdu!=null && this.dicdu.Length>14) { this.dicdu = this.dicdu.Substring(0, 14); } 
                if(this.icdph!=null && this.icdph.Length>250) { this.icdph = this.icdph.Substring(0, 250); } 
                if(this.danurad!=null && this.danurad.Length>7) { this.danurad = this.danurad.Substring(0, 7); } 
                if(this.nazov1!=null && this.nazov1.Length>40) { this.nazov1 = this.nazov1.Substring(0, 40); } 
                if(this.nazov2!=null && this.nazov2.Length>40) { this.nazov2 = this.nazov2.Substring(0, 40); } 
                if(this.ulica!=null && this.ulica.Length>40) { this.ulica = this.ulica.Substring(0, 40); } 
                if(this.mesto!=null && this.mesto.Length>40) { this.mesto = this.mesto.Substring(0, 40); } 
                if(this.psc!=null && this.psc.Length>8) { this.psc = this.psc.Substring(0, 8); } 
                // stat keeps 2 characters, the same width as delivery_country at the end of this
                // method.
                if(this.stat!=null && this.stat.Length>2) { this.stat = this.stat.Substring(0, 2); } 
                if(this.okres!=null && this.okres.Length>2) { this.okres = this.okres.Substring(0, 2); } 
                if(this.kraj!=null && this.kraj.Length>2) { this.kraj = this.kraj.Substring(0, 2); } 
                if(this.kluc1!=null && this.kluc1.Length>6) { this.kluc1 = this.kluc1.Substring(0, 6); } 
                if(this.kluc2!=null && this.kluc2.Length>6) { this.kluc2 = this.kluc2.Substring(0, 6); } 
                if(this.kluc3!=null && this.kluc3.Length>6) { this.kluc3 = this.kluc3.Substring(0, 6); } 
                if(this.telefon!=null && this.telefon.Length>60) { this.telefon = this.telefon.Substring(0, 60); } 
                if(this.www!=null && this.www.Length>60) { this.www = this.www.Substring(0, 60); } 
                if(this.email!=null && this.email.Length>60) { this.email = this.email.Substring(0, 60); } 
                if(this.fax!=null && this.fax.Length>30) { this.fax = this.fax.Substring(0, 30); } 
                if(this.zlavatyp!=null && this.zlavatyp.Length>1) { this.zlavatyp = this.zlavatyp.Substring(0, 1); } 
                if(this.ss!=null && this.ss.Length>10) { this.ss = this.ss.Substring(0, 10); } 
                if(this.censkup!=null && this.censkup.Length>6) { this.censkup = this.censkup.Substring(0, 6); } 
                if(this.odbskup!=null && this.odbskup.Length>17) { this.odbskup = this.odbskup.Substring(0, 17); } 
                if(this.trasa!=null && this.trasa.Length>10) { this.trasa = this.trasa.Substring(0, 10); } 
                if(this.obchzast!=null && this.obchzast.Length>10) { this.obchzast = this.obchzast.Substring(0, 10); } 
                if(this.default_dl!=null && this.default_dl.Length>6) { this.default_dl = this.default_dl.Substring(0, 6); } 
                if(this.default_df!=null && this.default_df.Length>6) { this.default_df = this.default_df.Substring(0, 6); } 
                if(this.skalias!=null && this.skalias.Length>6) { this.skalias = this.skalias.Substring(0, 6); } 
                if(this.sklad!=null && this.sklad.Length>3) { this.sklad = this.sklad.Substring(0, 3); } 
                if(this.xp!=null && this.xp.Length>6) { this.xp = this.xp.Substring(0, 6); } 
                if(this.saldo_kon!=null && this.saldo_kon.Length>1) { this.saldo_kon = this.saldo_kon.Substring(0, 1); } 
                if(this.saldo_mail!=null && this.saldo_mail.Length>60) { this.saldo_mail = this.saldo_mail.Substring(0, 60); } 
                // 20 characters here, while sp_uhrady in FAV keeps only 1, so a value copied there
                // keeps just its first character.
                if(this.spuhrady!=null && this.spuhrady.Length>20) { this.spuhrady = this.spuhrady.Substring(0, 20); } 
                if(this.evidcis!=null && this.evidcis.Length>30) { this.evidcis = this.evidcis.Substring(0, 30); } 
                if(this.ucty!=null && this.ucty.Length>250) { this.ucty = this.ucty.Substring(0, 250); } 
                if(this.adresa!=null && this.adresa.Length>250) { this.adresa = this.adresa.Substring(0, 250); } 
                if(this.poznamka!=null && this.poznamka.Length>250) { this.poznamka = this.poznamka.Substring(0, 250); } 
                if(this.druh_statu!=null && this.druh_statu.Length>1) { this.druh_statu = this.druh_statu.Substring(0, 1); } 
                if(this.dl_poradie!=null && this.dl_poradie.Length>1) { this.dl_poradie = this.dl_poradie.Substring(0, 1); } 
                if(this.c_kodbuctu!=null && this.c_kodbuctu.Length>6) { this.c_kodbuctu = this.c_kodbuctu.Substring(0, 6); } 
                // register keeps 120 characters, the same limit as nazov in FIRAKTIVITY.
                if(this.register!=null && this.register.Length>120) { this.register = this.register.Substring(0, 120); } 
                if(this.lieh_dp!=null && this.lieh_dp.Length>1) { this.lieh_dp = this.lieh_dp.Substring(0, 1); } 
                if(this.lieh_evc!=null && this.lieh_evc.Length>20) { this.lieh_evc = this.lieh_evc.Substring(0, 20); } 
                if(this.tabak_id!=null && this.tabak_id.Length>50) { this.tabak_id = this.tabak_id.Substring(0, 50); } 
                if(this.perioda_fap!=null && this.perioda_fap.Length>1) { this.perioda_fap = this.perioda_fap.Substring(0, 1); } 
                if(this.perioda_fav!=null && this.perioda_fav.Length>1) { this.perioda_fav = this.perioda_fav.Substring(0, 1); } 
                if(this.fapuctkod!=null && this.fapuctkod.Length>6) { this.fapuctkod = this.fapuctkod.Substring(0, 6); } 
                // Though named as a flag, this field is bounded to 60 characters, not 1.
                if(this.flg_eshop!=null && this.flg_eshop.Length>60) { this.flg_eshop = this.flg_eshop.Substring(0, 60); } 
                if(this.delivery_company!=null && this.delivery_company.Length>60) { this.delivery_company = this.delivery_company.Substring(0, 60); } 
                if(this.delivery_name!=null && this.delivery_name.Length>60) { this.delivery_name = this.delivery_name.Substring(0, 60); } 
                if(this.delivery_firstname!=null && this.delivery_firstname.Length>60) { this.delivery_firstname = this.delivery_firstname.Substring(0, 60); } 
                if(this.delivery_lastname!=null && this.delivery_lastname.Length>60) { this.delivery_lastname = this.delivery_lastname.Substring(0, 60); } 
                if(this.delivery_addr1!=null && this.delivery_addr1.Length>60) { this.delivery_addr1 = this.delivery_addr1.Substring(0, 60); } 
                if(this.delivery_addr2!=null && this.delivery_addr2.Length>60) { this.delivery_addr2 = this.delivery_addr2.Substring(0, 60); } 
                // 8 characters, the same width as psc.
                if(this.delivery_post!=null && this.delivery_post.Length>8) { this.delivery_post = this.delivery_post.Substring(0, 8); } 
                if(this.delivery_city!=null && this.delivery_city.Length>60) { this.delivery_city = this.delivery_city.Substring(0, 60); } 
                // Last of the sixty-five cuts; after this every string field of the record is
                // within its limit or null.
                if(this.delivery_country!=null && this.delivery_country.Length>2) { this.delivery_country = this.delivery_country.Substring(0, 2); } 
            }

    }
    /// <summary>
    /// Record whose firmaxx field has the 17-character width of FIRMY.xx, so a normalized FIRMY key
    /// fits it without loss.
    /// </summary>
    public class FIRAKTIVITY : IDTO
    {
            public string xx;
            public int? xc;
            /// <summary>
            /// Limited to 17 characters, unlike the 16-character xx of this same record.
            /// </summary>
            public string firmaxx;
            public string kontakt;
            public string druh;
            /// <summary>
            /// Non-nullable bool, so an unset record reads false.
            /// </summary>
            public bool stav;
            public string zam;
            public string kampan;
            public string lead;
            public DateOnly? d_termin;
            /// <summary>
            /// Nullable int with no range enforced; d_termin on the line above is the DateOnly?
            /// part.
            /// </summary>
            public int? t_termin;
            public string nazov;
            public string popis;
            public string xio;
            public string xuo;
            public DateTime? xid;
            public DateTime? xud;

            /// <summary>
            /// Cuts each of the eleven string fields to its limit when longer; ints, dates, stamps
            /// and the bool stay as set.
            /// </summary>
            public void Normalize()
            {
                if(this.xx!=null && this.xx.Length>16) { this.xx = this.xx.Substring(0, 16); } 
                if(this.firmaxx!=null && this.firmaxx.Length>17) { this.firmaxx = this.firmaxx.Substring(0, 17); } 
                if(this.kontakt!=null && this.kontakt.Length>8) { this.kontakt = this.kontakt.Substring(0, 8); } 
                if(this.druh!=null && this.druh.Length>6) { this.druh = this.druh.Substring(0, 6); } 
                if(this.zam!=null && this.zam.Length>10) { this.zam = this.zam.Substring(0, 10); } 
                if(this.kampan!=null && this.kampan.Length>16) { this.kampan = this.kampan.Substring(0, 16); } 
                if(this.lead!=null && this.lead.Length>16) { this.lead = this.lead.Substring(0, 16); } 
                if(this.nazov!=null && this.nazov.Length>120) { this.nazov = this.nazov.Substring(0, 120); } 
                // popis keeps up to 2000 characters here, against 60 in the other records of this
                // file.
                if(this.popis!=null && this.popis.Length>2000) { this.popis = this.popis.Substring(0, 2000); } 
                if(this.xio!=null && this.xio.Length>30) { this.xio = this.xio.Substring(0, 30); } 
                if(this.xuo!=null && this.xuo.Length>30) { this.xuo = this.xuo.Substring(0, 30); } 
            }

    }
}
