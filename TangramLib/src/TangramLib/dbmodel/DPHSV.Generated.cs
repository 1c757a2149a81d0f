#nullable enable


namespace TangramLib.dbmodel;

public partial class DPHSV : IDTO
{
    /// <summary>
    /// XX(6)
    /// </summary>
    public string? uo;

    /// <summary>
    /// XX(2)
    /// </summary>
    public string? stat;

    /// <summary>
    /// DATUM
    /// </summary>
    public DateOnly? d_zdanpl;

    /// <summary>
    /// XX(6)
    /// </summary>
    public string? dphtyp;

    /// <summary>
    /// NUMBER(,4)
    /// </summary>
    public decimal? zaklad;

    /// <summary>
    /// XX(1)
    /// </summary>
    public string? prenos_sv;

    /// <summary>
    /// 99.99
    /// </summary>
    public decimal? sadzba;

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
    public string? origxx;

    /// <summary>
    /// XX(10)
    /// </summary>
    public string? firma;

    /// <summary>
    /// XX(16)
    /// </summary>
    public string? uicdph;

    /// <summary>
    /// XX(16)
    /// </summary>
    public string? icdph;

    /// <summary>
    /// XX(2)
    /// </summary>
    public string? icdph_stat;

    /// <summary>
    /// XX(14)
    /// </summary>
    public string? icdph_kod;

    /// <summary>
    /// XX(1)
    /// </summary>
    public string? firma_stat;

    /// <summary>
    /// XX(120)
    /// </summary>
    public string? chyba;

    /// <summary>
    /// Trims the text fields. zaklad and sadzba are not rounded to their NUMBER(,4) and 99.99
    /// formats.
    /// </summary>
    public void Normalize()
    {
        if (uo != null && uo.Length > 6) uo = uo.Substring(0, 6);
        if (stat != null && stat.Length > 2) stat = stat.Substring(0, 2);
        if (dphtyp != null && dphtyp.Length > 6) dphtyp = dphtyp.Substring(0, 6);
        if (prenos_sv != null && prenos_sv.Length > 1) prenos_sv = prenos_sv.Substring(0, 1);
        if (origmodul != null && origmodul.Length > 3) origmodul = origmodul.Substring(0, 3);
        if (origdoklad != null && origdoklad.Length > 30) origdoklad = origdoklad.Substring(0, 30);
        if (origxx != null && origxx.Length > 16) origxx = origxx.Substring(0, 16);
        if (firma != null && firma.Length > 10) firma = firma.Substring(0, 10);
        // uicdph and icdph allow 16 chars, while icdph_stat allows 2 and icdph_kod 14. Each is
        // trimmed on its own.
        if (uicdph != null && uicdph.Length > 16) uicdph = uicdph.Substring(0, 16);
        if (icdph != null && icdph.Length > 16) icdph = icdph.Substring(0, 16);
        if (icdph_stat != null && icdph_stat.Length > 2) icdph_stat = icdph_stat.Substring(0, 2);
        if (icdph_kod != null && icdph_kod.Length > 14) icdph_kod = icdph_kod.Substring(0, 14);
        if (firma_stat != null && firma_stat.Length > 1) firma_stat = firma_stat.Substring(0, 1);
        // chyba keeps at most 120 chars; a longer message loses its end.
        if (chyba != null && chyba.Length > 120) chyba = chyba.Substring(0, 120);
    }
}
