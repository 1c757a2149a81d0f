#nullable enable


namespace TangramLib.dbmodel;

public partial class EDIDFV : IDTO
{
    /// <summary>
    /// XX(16) — PK
    /// </summary>
    public string xx = null!;

    /// <summary>
    /// XX(6) — PK, NOT NULL
    /// </summary>
    public string dfv;

    /// <summary>
    /// XX(3) — PK
    /// </summary>
    public string edixx = null!;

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
    /// Trims the text fields; xc and the timestamps pass through.
    /// </summary>
    public void Normalize()
    {
        // xx, dfv and edixx form the primary key and are cut at 16, 6 and 3 chars; keys that
        // differ only past those points collide.
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (dfv != null && dfv.Length > 6) dfv = dfv.Substring(0, 6);
        if (edixx != null && edixx.Length > 3) edixx = edixx.Substring(0, 3);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
