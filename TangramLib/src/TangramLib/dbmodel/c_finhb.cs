
namespace TangramLib.dbmodel;

/// <summary>
/// Pomocny zapis pre naplnanie import zo súboru z banky.
/// </summary>
public class C_FINHB : IDTO
{
    public string xx; // not null
    public string pohyb;
    /// <summary>
    /// ks (sample 0308, 3558, 0558)
    /// </summary>
    public string ks;
    /// <summary>
    /// vs (190620231758)
    /// </summary>
    public string vs;
    /// <summary>
    /// ss (sample 2902)
    /// </summary>
    public string ss;
    public string bankucet;
    /// <summary>
    /// Analytika - účet, na  odpis, záloha, faktura DZ, DZF, ...
    /// </summary>
    public string ucet;
    public string str;
    public string zak;
    public string kp;
    public string popis;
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

    /// <summary>
    /// Trims the import row's text fields before saving. Nothing is validated, so a symbol that is
    /// too long is shortened, not reported.
    /// </summary>
    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx[..16];
        if (pohyb != null && pohyb.Length > 1) pohyb = pohyb[..1];
        if (ks != null && ks.Length > 4) ks = ks[..4];
        // vs keeps 30 characters, and the 12-digit sample fits.
        if (vs != null && vs.Length > 30) vs = vs[..30];
        // ss keeps 10 characters and ks keeps 4.
        if (ss != null && ss.Length > 10) ss = ss[..10];
        // bankucet allows 34 characters here but only 20 in C_FIN.
        if (bankucet != null && bankucet.Length > 34) bankucet = bankucet[..34];
        if (ucet != null && ucet.Length > 12) ucet = ucet[..12];
        if (str != null && str.Length > 16) str = str[..16];
        if (zak != null && zak.Length > 16) zak = zak[..16];
        if (kp != null && kp.Length > 16) kp = kp[..16];
        if (popis != null && popis.Length > 60) popis = popis[..60];
        if (xio != null && xio.Length > 30) xio = xio[..30];
        if (xuo != null && xuo.Length > 30) xuo = xuo[..30];
    }
}
