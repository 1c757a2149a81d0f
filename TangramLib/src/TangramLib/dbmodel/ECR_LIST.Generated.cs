#nullable enable


namespace TangramLib.dbmodel;

public partial class ECR_LIST : IDTO
{
    /// <summary>
    /// XX(9) — NOT NULL
    /// </summary>
    public string xx = null!;

    /// <summary>
    /// 99999999
    /// </summary>
    public int? xc;

    /// <summary>
    /// XX(3)
    /// </summary>
    public string? model;

    /// <summary>
    /// XX(40)
    /// </summary>
    public string? nazov;

    /// <summary>
    /// XX(60)
    /// </summary>
    public string? pripojenie;

    /// <summary>
    /// Y/N — NOT NULL
    /// </summary>
    public bool neaktivna;

    /// <summary>
    /// XX(60)
    /// </summary>
    public string? filter;

    /// <summary>
    /// XX(3)
    /// </summary>
    public string? sklad;

    /// <summary>
    /// XX(16)
    /// </summary>
    public string? str;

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
    /// 99999
    /// </summary>
    public int? cislokasy;

    /// <summary>
    /// XX(6)
    /// </summary>
    public string? predajna;

    /// <summary>
    /// XX(6)
    /// </summary>
    public string? censkup;

    /// <summary>
    /// Y/N — NOT NULL
    /// </summary>
    public bool uctenky;

    /// <summary>
    /// Y/N — NOT NULL
    /// </summary>
    public bool kodnazov;

    /// <summary>
    /// Y/N — NOT NULL
    /// </summary>
    public bool warningy;

    /// <summary>
    /// Y/N — NOT NULL
    /// </summary>
    public bool stavzasob;

    /// <summary>
    /// DATUM_CAS
    /// </summary>
    public DateTime? cennik_ver;

    /// <summary>
    /// Trims the text fields. The Y/N flags, cislokasy and cennik_ver are left as set.
    /// </summary>
    public void Normalize()
    {
        // xx is NOT NULL and at most 9 chars. A null xx stays null; a 12-char one keeps its first
        // 9.
        if (xx != null && xx.Length > 9) xx = xx.Substring(0, 9);
        if (model != null && model.Length > 3) model = model.Substring(0, 3);
        if (nazov != null && nazov.Length > 40) nazov = nazov.Substring(0, 40);
        // pripojenie and filter each keep their first 60 chars, and anything after that is
        // dropped.
        if (pripojenie != null && pripojenie.Length > 60) pripojenie = pripojenie.Substring(0, 60);
        if (filter != null && filter.Length > 60) filter = filter.Substring(0, 60);
        if (sklad != null && sklad.Length > 3) sklad = sklad.Substring(0, 3);
        if (str != null && str.Length > 16) str = str.Substring(0, 16);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
        if (predajna != null && predajna.Length > 6) predajna = predajna.Substring(0, 6);
        if (censkup != null && censkup.Length > 6) censkup = censkup.Substring(0, 6);
    }
}
