#nullable enable


namespace TangramLib.dbmodel;

public partial class DPHOSSH : IDTO
{
    /// <summary>
    /// XX(6) — PK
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
    /// DATUM
    /// </summary>
    public DateOnly? d_kurz;

    /// <summary>
    /// Trims only the text fields; datum and d_kurz pass through.
    /// </summary>
    public void Normalize()
    {
        // xx is the primary key and is limited to 6 chars. "ABCDEFG" becomes "ABCDEF" and then
        // matches a key that is already "ABCDEF".
        if (xx != null && xx.Length > 6) xx = xx.Substring(0, 6);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
        if (popis != null && popis.Length > 40) popis = popis.Substring(0, 40);
        if (konatel != null && konatel.Length > 8) konatel = konatel.Substring(0, 8);
    }
}
