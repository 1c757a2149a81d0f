#nullable enable


namespace TangramLib.dbmodel;

public partial class DPHOSSR : IDTO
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
    /// XX(16) — PK
    /// </summary>
    public string xh = null!;

    /// <summary>
    /// 99999999
    /// </summary>
    public int? xn;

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
    /// XX(17)
    /// </summary>
    public string? firmaxx;

    /// <summary>
    /// XX(16)
    /// </summary>
    public string? origxx;

    /// <summary>
    /// XX(6)
    /// </summary>
    public string? df;

    /// <summary>
    /// XX(12)
    /// </summary>
    public string? faktc;

    /// <summary>
    /// DATUM
    /// </summary>
    public DateOnly? d_zdanpl;

    /// <summary>
    /// DATUM
    /// </summary>
    public DateOnly? d_oss;

    /// <summary>
    /// XX(6)
    /// </summary>
    public string? dphtyp;

    /// <summary>
    /// XX(2)
    /// </summary>
    public string? stat;

    /// <summary>
    /// 99.99
    /// </summary>
    public decimal? sadzba;

    /// <summary>
    /// XX(3)
    /// </summary>
    public string? mena;

    /// <summary>
    /// NUMBER(,6)
    /// </summary>
    public decimal? scmbd;

    /// <summary>
    /// NUMBER(,6)
    /// </summary>
    public decimal? scmdan;

    /// <summary>
    /// NUMBER(,6)
    /// </summary>
    public decimal? sumbd;

    /// <summary>
    /// NUMBER(,6)
    /// </summary>
    public decimal? sumdan;

    /// <summary>
    /// DATUM
    /// </summary>
    public DateOnly? d_kurz;

    /// <summary>
    /// 999.999999
    /// </summary>
    public decimal? kurz;

    /// <summary>
    /// Trims the text fields to their column lengths. The NUMBER(,6) amounts and kurz keep every
    /// decimal place, since nothing here rounds them.
    /// </summary>
    public void Normalize()
    {
        // xx and xh together form the primary key and each is cut at 16 chars, so rows whose keys
        // differ only beyond that point collide.
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (xh != null && xh.Length > 16) xh = xh.Substring(0, 16);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
        // firmaxx allows 17 chars, one more than xx and origxx.
        if (firmaxx != null && firmaxx.Length > 17) firmaxx = firmaxx.Substring(0, 17);
        if (origxx != null && origxx.Length > 16) origxx = origxx.Substring(0, 16);
        if (df != null && df.Length > 6) df = df.Substring(0, 6);
        if (faktc != null && faktc.Length > 12) faktc = faktc.Substring(0, 12);
        if (dphtyp != null && dphtyp.Length > 6) dphtyp = dphtyp.Substring(0, 6);
        // stat is cut to 2 chars and mena to 3; longer input keeps only its first letters.
        if (stat != null && stat.Length > 2) stat = stat.Substring(0, 2);
        if (mena != null && mena.Length > 3) mena = mena.Substring(0, 3);
    }
}
