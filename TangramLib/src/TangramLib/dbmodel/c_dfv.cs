
/*
 * Holds a defaults entry with a heading, payment and variable-number settings, due days, two
 * groups of tlac_ settings (main and _dl_), email sender and text, and an isdoc flag. Normalize
 * trims every string to a fixed width and leaves the int, bool and date fields untouched. Each
 * check tests for null first, so null or short values pass through without error.
 */
namespace TangramLib.dbmodel;

/// <summary>
/// Default. vydajove doklady, faktúra,  ...
/// </summary>
public class C_DFV : IDTO
{
    public string xx; // not null
    public string nazov;
    public string nadpis;
    public string text;
    public string footer;
    public string c_kodbuctu;
    public string flg_fpdv;
    /// <summary>
    /// round
    /// </summary>
    public string flg_round;
    public string uctkod;
    public string def_dph;
    public string sp_uhrady;
    public string vsymflag;
    public string ks;
    /// <summary>
    /// dni_spl is a nullable int, so an unset value is null rather than zero, and Normalize puts no
    /// bound on it.
    /// </summary>
    public int? dni_spl;
    public string vprefix;
    public string vcode;
    /// <summary>
    /// dĺžka variabilného cisla
    /// </summary>
    public int? vdigits;
    public string tlac_jrxml;
    public string tlac_prm;
    public string tlac_lang;
    public string tlac_dl_jrxml;
    public string tlac_dl_prm;
    public string tlac_dl_lang;
    public string email_odosielatel;
    public string email_text;
    /// <summary>
    /// isdoc is a plain bool and defaults to false.
    /// </summary>
    public bool isdoc; // not null
    public string str;
    public string zak;
    public string kp;
    /// <summary>
    /// true=neaktivna
    /// </summary>
    public bool neaktivna; // not null
    /// <summary>
    /// pracovna_verzia
    /// </summary>
    public int? xc;
    /// <summary>
    /// id_zaznamu="n/k"
    /// </summary>
    public string xio;
    public DateTime? xid;
    public string xuo;
    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 6) xx = xx[..6];
        if (nazov != null && nazov.Length > 40) nazov = nazov[..40];
        if (nadpis != null && nadpis.Length > 45) nadpis = nadpis[..45];
        // text and footer keep only six characters, unlike the 45 allowed for nadpis.
        if (text != null && text.Length > 6) text = text[..6];
        if (footer != null && footer.Length > 6) footer = footer[..6];
        if (c_kodbuctu != null && c_kodbuctu.Length > 6) c_kodbuctu = c_kodbuctu[..6];
        if (flg_fpdv != null && flg_fpdv.Length > 1) flg_fpdv = flg_fpdv[..1];
        if (flg_round != null && flg_round.Length > 1) flg_round = flg_round[..1];
        if (uctkod != null && uctkod.Length > 6) uctkod = uctkod[..6];
        if (def_dph != null && def_dph.Length > 60) def_dph = def_dph[..60];
        if (sp_uhrady != null && sp_uhrady.Length > 1) sp_uhrady = sp_uhrady[..1];
        if (vsymflag != null && vsymflag.Length > 1) vsymflag = vsymflag[..1];
        if (ks != null && ks.Length > 4) ks = ks[..4];
        if (vprefix != null && vprefix.Length > 1) vprefix = vprefix[..1];
        if (vcode != null && vcode.Length > 6) vcode = vcode[..6];
        // Both tlac_ groups use the same limits: 100 characters for the jrxml string, 200 for the
        // prm string and 2 for the lang string. A 250-character tlac_prm keeps its first 200.
        if (tlac_jrxml != null && tlac_jrxml.Length > 100) tlac_jrxml = tlac_jrxml[..100];
        if (tlac_prm != null && tlac_prm.Length > 200) tlac_prm = tlac_prm[..200];
        if (tlac_lang != null && tlac_lang.Length > 2) tlac_lang = tlac_lang[..2];
        if (tlac_dl_jrxml != null && tlac_dl_jrxml.Length > 100) tlac_dl_jrxml = tlac_dl_jrxml[..100];
        if (tlac_dl_prm != null && tlac_dl_prm.Length > 200) tlac_dl_prm = tlac_dl_prm[..200];
        if (tlac_dl_lang != null && tlac_dl_lang.Length > 2) tlac_dl_lang = tlac_dl_lang[..2];
        if (email_odosielatel != null && email_odosielatel.Length > 60) email_odosielatel = email_odosielatel[..60];
        // email_text allows up to 2000 characters; anything longer is cut off with no marker
        // added.
        if (email_text != null && email_text.Length > 2000) email_text = email_text[..2000];
        if (str != null && str.Length > 16) str = str[..16];
        if (zak != null && zak.Length > 16) zak = zak[..16];
        if (kp != null && kp.Length > 16) kp = kp[..16];
        if (xio != null && xio.Length > 30) xio = xio[..30];
        if (xuo != null && xuo.Length > 30) xuo = xuo[..30];
    }
}
