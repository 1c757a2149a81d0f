#nullable enable


namespace TangramLib.dbmodel;

public partial class EDIMAPOVANIE : IDTO
{
    /// <summary>
    /// XX(6) — PK
    /// </summary>
    public string xx = null!;

    /// <summary>
    /// XX(40) — NOT NULL
    /// </summary>
    public string nazov;

    /// <summary>
    /// TEXT_UTF8
    /// </summary>
    public string? nastavenia;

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
    /// Trims xx, nazov, xio and xuo. nastavenia has no length and is left whole.
    /// </summary>
    public void Normalize()
    {
        // xx is the primary key and is capped at 6 chars.
        if (xx != null && xx.Length > 6) xx = xx.Substring(0, 6);
        if (nazov != null && nazov.Length > 40) nazov = nazov.Substring(0, 40);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
