
/*
 * Holds one defaults entry: a code, a name, account and payment settings, variable-number settings
 * and three 16-character strings. Normalize trims every string to a fixed width and leaves
 * vdigits, the bool and the date fields as set.
 */
namespace TangramLib.dbmodel;

public class C_DFP : IDTO
{
    public string xx; // not null
    public string nazov;
    public string c_kodbuctu;
    public string flg_fpdv;
    public string uctkod;
    public string def_dph;
    public string sp_uhrady;
    public string vsymflag;
    public string ks;
    public string vprefix;
    public string vcode;
    /// <summary>
    /// dĺžka variabilného cisla
    /// </summary>
    public int? vdigits;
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
        if (c_kodbuctu != null && c_kodbuctu.Length > 6) c_kodbuctu = c_kodbuctu[..6];
        // Each single-character field (flg_fpdv, sp_uhrady, vsymflag and vprefix) keeps only its
        // first character, so "AB" is stored as "A".
        if (flg_fpdv != null && flg_fpdv.Length > 1) flg_fpdv = flg_fpdv[..1];
        if (uctkod != null && uctkod.Length > 6) uctkod = uctkod[..6];
        // def_dph allows 60 characters, far more than the six allowed for xx, c_kodbuctu, uctkod
        // and vcode.
        if (def_dph != null && def_dph.Length > 60) def_dph = def_dph[..60];
        if (sp_uhrady != null && sp_uhrady.Length > 1) sp_uhrady = sp_uhrady[..1];
        if (vsymflag != null && vsymflag.Length > 1) vsymflag = vsymflag[..1];
        if (ks != null && ks.Length > 4) ks = ks[..4];
        if (vprefix != null && vprefix.Length > 1) vprefix = vprefix[..1];
        if (vcode != null && vcode.Length > 6) vcode = vcode[..6];
        // str, zak and kp each keep at most 16 characters, so a 20-character value loses its last
        // four.
        if (str != null && str.Length > 16) str = str[..16];
        if (zak != null && zak.Length > 16) zak = zak[..16];
        if (kp != null && kp.Length > 16) kp = kp[..16];
        if (xio != null && xio.Length > 30) xio = xio[..30];
        if (xuo != null && xuo.Length > 30) xuo = xuo[..30];
    }
}
