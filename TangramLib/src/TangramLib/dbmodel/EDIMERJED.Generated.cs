#nullable enable


namespace TangramLib.dbmodel;

public partial class EDIMERJED : IDTO
{
    /// <summary>
    /// XX(3) — PK, NOT NULL
    /// </summary>
    public string merjed;

    /// <summary>
    /// XX(3) — NOT NULL
    /// </summary>
    public string edixx;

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
    /// Trims the text fields; a null merjed or edixx stays null despite NOT NULL.
    /// </summary>
    public void Normalize()
    {
        // merjed, the primary key, and edixx each keep 3 chars.
        if (merjed != null && merjed.Length > 3) merjed = merjed.Substring(0, 3);
        if (edixx != null && edixx.Length > 3) edixx = edixx.Substring(0, 3);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
