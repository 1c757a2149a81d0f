#nullable enable


namespace TangramLib.dbmodel;

public partial class EDIADRESA : IDTO
{
    /// <summary>
    /// XX(16) — PK
    /// </summary>
    public string xx = null!;

    /// <summary>
    /// 99999999
    /// </summary>
    public int? xc;

    /// <summary>
    /// XX(6) — PK, NOT NULL
    /// </summary>
    public string pobocka;

    /// <summary>
    /// XX(17)
    /// </summary>
    public string? eanbuyer;

    /// <summary>
    /// XX(17)
    /// </summary>
    public string? eandelivplace;

    /// <summary>
    /// XX(17)
    /// </summary>
    public string? eaninvplace;

    /// <summary>
    /// XX(30)
    /// </summary>
    public string? xio;

    /// <summary>
    /// DATUM_CAS
    /// </summary>
    public DateTime? xid;

    /// <summary>
    /// XX(30)
    /// </summary>
    public string? xuo;

    /// <summary>
    /// DATUM_CAS
    /// </summary>
    public DateTime? xud;

    /// <summary>
    /// XX(6)
    /// </summary>
    public string? skdok;

    /// <summary>
    /// XX(6)
    /// </summary>
    public string? dfp;

    /// <summary>
    /// XX(6)
    /// </summary>
    public string? obp;

    /// <summary>
    /// XX(3) — NOT NULL
    /// </summary>
    public string sklad;

    /// <summary>
    /// Trims the text fields to their column lengths. Null stays null, including the NOT NULL
    /// pobocka and sklad.
    /// </summary>
    public void Normalize()
    {
        // xx and pobocka form the primary key. Cutting them at 16 and 6 chars can make two keys
        // equal.
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (pobocka != null && pobocka.Length > 6) pobocka = pobocka.Substring(0, 6);
        // The three EAN fields each allow 17 chars.
        if (eanbuyer != null && eanbuyer.Length > 17) eanbuyer = eanbuyer.Substring(0, 17);
        if (eandelivplace != null && eandelivplace.Length > 17) eandelivplace = eandelivplace.Substring(0, 17);
        if (eaninvplace != null && eaninvplace.Length > 17) eaninvplace = eaninvplace.Substring(0, 17);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
        if (skdok != null && skdok.Length > 6) skdok = skdok.Substring(0, 6);
        if (dfp != null && dfp.Length > 6) dfp = dfp.Substring(0, 6);
        if (obp != null && obp.Length > 6) obp = obp.Substring(0, 6);
        if (sklad != null && sklad.Length > 3) sklad = sklad.Substring(0, 3);
    }
}
