
/*
 * Holds one operation type with name, category, description, account, pv, dphtyp, three
 * 16-character strings, and company and branch codes; Normalize trims each string to its width.
 */
namespace TangramLib.dbmodel;

/// <summary>
/// Kodova tabulka druhu operacii
/// </summary>
public class C_FINOPER : IDTO
{
    public string xx; // not null
    public string nazov;
    public string kategoria;
    public string popis;
    public string ucet;
    /// <summary>
    /// p/v (vydavok,prijem)
    /// </summary>
    public string pv;
    public string dphtyp;
    public string str;
    public string zak;
    public string kp;
    public string firma;
    public string pobocka;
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
        // kategoria allows four characters here, while AS_ZAKH, AS_ZAKR and C_FIN cap their
        // kategoria at one.
        if (kategoria != null && kategoria.Length > 4) kategoria = kategoria[..4];
        if (popis != null && popis.Length > 60) popis = popis[..60];
        if (ucet != null && ucet.Length > 12) ucet = ucet[..12];
        // pv keeps only its first character, so a value such as "prijem" would be cut to "p".
        if (pv != null && pv.Length > 1) pv = pv[..1];
        if (dphtyp != null && dphtyp.Length > 6) dphtyp = dphtyp[..6];
        if (str != null && str.Length > 16) str = str[..16];
        if (zak != null && zak.Length > 16) zak = zak[..16];
        if (kp != null && kp.Length > 16) kp = kp[..16];
        // firma keeps 10 characters, the same limit as firma in AS_ZAKH, and pobocka keeps 6.
        if (firma != null && firma.Length > 10) firma = firma[..10];
        if (pobocka != null && pobocka.Length > 6) pobocka = pobocka[..6];
        if (xio != null && xio.Length > 30) xio = xio[..30];
        if (xuo != null && xuo.Length > 30) xuo = xuo[..30];
    }
}
