#nullable enable


namespace TangramLib.dbmodel;

public partial class DPHKVH : IDTO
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
    public string? uo;

    /// <summary>
    /// 9999
    /// </summary>
    public int? poradie;

    /// <summary>
    /// XX(1)
    /// </summary>
    public string? druh;

    /// <summary>
    /// 9999999999
    /// </summary>
    public long? cdok;

    /// <summary>
    /// XX(40)
    /// </summary>
    public string? popis;

    /// <summary>
    /// XX(8)
    /// </summary>
    public string? konatel;

    /// <summary>
    /// DATUM
    /// </summary>
    public DateOnly? datum;

    /// <summary>
    /// Trims the text fields to their column lengths. xc, poradie, cdok and datum are not
    /// range-checked.
    /// </summary>
    public void Normalize()
    {
        // xx is the primary key; two keys that differ only after char 16 become equal after this
        // cut.
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
        if (uo != null && uo.Length > 6) uo = uo.Substring(0, 6);
        if (druh != null && druh.Length > 1) druh = druh.Substring(0, 1);
        if (popis != null && popis.Length > 40) popis = popis.Substring(0, 40);
        if (konatel != null && konatel.Length > 8) konatel = konatel.Substring(0, 8);
    }
}
