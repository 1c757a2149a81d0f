#nullable enable


namespace TangramLib.dbmodel;

public partial class DPHDET : IDTO
{
    /// <summary>
    /// XX(16)
    /// </summary>
    public string? priznanie;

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
    /// NUMBER
    /// </summary>
    public decimal? danorig;

    /// <summary>
    /// 999
    /// </summary>
    public int? percnd;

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
    /// XX(60)
    /// </summary>
    public string? dphdoklad;

    /// <summary>
    /// XX(3)
    /// </summary>
    public string? origmodul;

    /// <summary>
    /// XX(60)
    /// </summary>
    public string? origdoklad;

    /// <summary>
    /// XX(16)
    /// </summary>
    public string? origxx;

    /// <summary>
    /// XX(16)
    /// </summary>
    public string? str;

    /// <summary>
    /// XX(2)
    /// </summary>
    public string? kvoddiel;

    /// <summary>
    /// XX(60)
    /// </summary>
    public string? errortext;

    /// <summary>
    /// Cuts each text field to the length in its summary so the row fits its column. Null, empty
    /// and shorter values stay as they are, and numbers and dates are not checked. Running it twice
    /// gives the same result. Length counts .NET chars (UTF-16 code units).
    /// </summary>
    public void Normalize()
    {
        // Keeps the leading part. A 20-char value keeps its first 16 chars; a value of exactly 16
        // is untouched because the test is strictly greater.
        if (priznanie != null && priznanie.Length > 16) priznanie = priznanie.Substring(0, 16);
        // dphtyp and dphdruh are marked NOT NULL, yet a null one stays null here; this step only
        // shortens.
        if (dphtyp != null && dphtyp.Length > 6) dphtyp = dphtyp.Substring(0, 6);
        if (dphdruh != null && dphdruh.Length > 1) dphdruh = dphdruh.Substring(0, 1);
        if (riadokz != null && riadokz.Length > 4) riadokz = riadokz.Substring(0, 4);
        if (riadokd != null && riadokd.Length > 4) riadokd = riadokd.Substring(0, 4);
        if (firma != null && firma.Length > 10) firma = firma.Substring(0, 10);
        if (firma_stat != null && firma_stat.Length > 1) firma_stat = firma_stat.Substring(0, 1);
        if (icdph != null && icdph.Length > 16) icdph = icdph.Substring(0, 16);
        if (popis != null && popis.Length > 60) popis = popis.Substring(0, 60);
        // dphdoklad and origdoklad allow 60 chars here but 30 in DPHDET_TMP.
        if (dphdoklad != null && dphdoklad.Length > 60) dphdoklad = dphdoklad.Substring(0, 60);
        if (origmodul != null && origmodul.Length > 3) origmodul = origmodul.Substring(0, 3);
        if (origdoklad != null && origdoklad.Length > 60) origdoklad = origdoklad.Substring(0, 60);
        if (origxx != null && origxx.Length > 16) origxx = origxx.Substring(0, 16);
        if (str != null && str.Length > 16) str = str.Substring(0, 16);
        if (kvoddiel != null && kvoddiel.Length > 2) kvoddiel = kvoddiel.Substring(0, 2);
        if (errortext != null && errortext.Length > 60) errortext = errortext.Substring(0, 60);
    }
}
