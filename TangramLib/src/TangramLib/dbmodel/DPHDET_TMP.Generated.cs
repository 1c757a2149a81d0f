#nullable enable


namespace TangramLib.dbmodel;

public partial class DPHDET_TMP : IDTO
{
    /// <summary>
    /// XX(30)
    /// </summary>
    public string? xo;

    /// <summary>
    /// XX(6) — NOT NULL
    /// </summary>
    public string dphtyp;

    /// <summary>
    /// XX(1) — NOT NULL
    /// </summary>
    public string dphdruh;

    /// <summary>
    /// XX(4)
    /// </summary>
    public string? riadokz;

    /// <summary>
    /// XX(4)
    /// </summary>
    public string? riadokd;

    /// <summary>
    /// 99.99
    /// </summary>
    public decimal? sadzba;

    /// <summary>
    /// NUMBER
    /// </summary>
    public decimal? zaklad;

    /// <summary>
    /// NUMBER
    /// </summary>
    public decimal? dan;

    /// <summary>
    /// DATUM
    /// </summary>
    public DateOnly? d_zdanpl;

    /// <summary>
    /// DATUM
    /// </summary>
    public DateOnly? d_pv;

    /// <summary>
    /// DATUM
    /// </summary>
    public DateOnly? d_zauct;

    /// <summary>
    /// XX(10)
    /// </summary>
    public string? firma;

    /// <summary>
    /// XX(1)
    /// </summary>
    public string? firma_stat;

    /// <summary>
    /// XX(16)
    /// </summary>
    public string? icdph;

    /// <summary>
    /// XX(60)
    /// </summary>
    public string? popis;

    /// <summary>
    /// XX(30)
    /// </summary>
    public string? dphdoklad;

    /// <summary>
    /// XX(3)
    /// </summary>
    public string? origmodul;

    /// <summary>
    /// XX(30)
    /// </summary>
    public string? origdoklad;

    /// <summary>
    /// XX(16)
    /// </summary>
    public string? str;

    /// <summary>
    /// Same trimming as DPHDET for this record's fields. Only strings longer than their limit
    /// change, and they keep their prefix.
    /// </summary>
    public void Normalize()
    {
        // xo is cut to 30 chars, so a 35-char value loses its last 5.
        if (xo != null && xo.Length > 30) xo = xo.Substring(0, 30);
        if (dphtyp != null && dphtyp.Length > 6) dphtyp = dphtyp.Substring(0, 6);
        if (dphdruh != null && dphdruh.Length > 1) dphdruh = dphdruh.Substring(0, 1);
        if (riadokz != null && riadokz.Length > 4) riadokz = riadokz.Substring(0, 4);
        if (riadokd != null && riadokd.Length > 4) riadokd = riadokd.Substring(0, 4);
        if (firma != null && firma.Length > 10) firma = firma.Substring(0, 10);
        if (firma_stat != null && firma_stat.Length > 1) firma_stat = firma_stat.Substring(0, 1);
        if (icdph != null && icdph.Length > 16) icdph = icdph.Substring(0, 16);
        if (popis != null && popis.Length > 60) popis = popis.Substring(0, 60);
        // The limit is 30 here against 60 in DPHDET, so a 45-char dphdoklad carried over from
        // there keeps only 30 chars.
        if (dphdoklad != null && dphdoklad.Length > 30) dphdoklad = dphdoklad.Substring(0, 30);
        if (origmodul != null && origmodul.Length > 3) origmodul = origmodul.Substring(0, 3);
        // origdoklad is likewise 30 here, not 60.
        if (origdoklad != null && origdoklad.Length > 30) origdoklad = origdoklad.Substring(0, 30);
        if (str != null && str.Length > 16) str = str.Substring(0, 16);
    }
}
