#nullable enable


namespace TangramLib.dbmodel;

public partial class ECR_DATA : IDTO
{
    /// <summary>
    /// XX(16)
    /// </summary>
    public string? xx;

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
    public string? xp;

    /// <summary>
    /// XX(9)
    /// </summary>
    public string? ecr;

    /// <summary>
    /// DATUM
    /// </summary>
    public DateOnly? datum;

    /// <summary>
    /// XX(20)
    /// </summary>
    public string? kod;

    /// <summary>
    /// NUMBER
    /// </summary>
    public decimal? mn;

    /// <summary>
    /// NUMBER
    /// </summary>
    public decimal? suma;

    /// <summary>
    /// NUMBER
    /// </summary>
    public decimal? cena;

    /// <summary>
    /// NUMBER
    /// </summary>
    public decimal? cena_cenn;

    /// <summary>
    /// 99.99
    /// </summary>
    public decimal? sadzba_dph;

    /// <summary>
    /// XX(20)
    /// </summary>
    public string? zakaznik;

    /// <summary>
    /// XX(10)
    /// </summary>
    public string? firma;

    /// <summary>
    /// XX(6)
    /// </summary>
    public string? pobocka;

    /// <summary>
    /// 9999999999
    /// </summary>
    public int? cdok;

    /// <summary>
    /// 99999999
    /// </summary>
    public int? riadok;

    /// <summary>
    /// 99999999
    /// </summary>
    public int? hodina;

    /// <summary>
    /// XX(20)
    /// </summary>
    public string? refcislo;

    /// <summary>
    /// XX(6)
    /// </summary>
    public string? predajna;

    /// <summary>
    /// 99999
    /// </summary>
    public int? cislokasy;

    /// <summary>
    /// XX(3)
    /// </summary>
    public string? sklad;

    /// <summary>
    /// XX(16)
    /// </summary>
    public string? str;

    /// <summary>
    /// DATUM
    /// </summary>
    public DateOnly? zaloha;

    /// <summary>
    /// XX(16)
    /// </summary>
    public string? sklxx;

    /// <summary>
    /// XX(8)
    /// </summary>
    public string? akcia;

    /// <summary>
    /// Y/N — NOT NULL
    /// </summary>
    public bool flgexport;

    /// <summary>
    /// Trims each text field to its column length, and null stays null. flgexport, the counts and
    /// the amounts are never touched.
    /// </summary>
    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
        if (xp != null && xp.Length > 6) xp = xp.Substring(0, 6);
        // ecr is cut to 9 chars, the same length as xx in ECR_LIST.
        if (ecr != null && ecr.Length > 9) ecr = ecr.Substring(0, 9);
        if (kod != null && kod.Length > 20) kod = kod.Substring(0, 20);
        // zakaznik allows 20 chars, the length of xx in ECR_ZAK.
        if (zakaznik != null && zakaznik.Length > 20) zakaznik = zakaznik.Substring(0, 20);
        if (firma != null && firma.Length > 10) firma = firma.Substring(0, 10);
        if (pobocka != null && pobocka.Length > 6) pobocka = pobocka.Substring(0, 6);
        // refcislo keeps its first 20 chars.
        if (refcislo != null && refcislo.Length > 20) refcislo = refcislo.Substring(0, 20);
        if (predajna != null && predajna.Length > 6) predajna = predajna.Substring(0, 6);
        // sklad is cut to 3 chars and str to 16, the same limits as in ECR_LIST.
        if (sklad != null && sklad.Length > 3) sklad = sklad.Substring(0, 3);
        if (str != null && str.Length > 16) str = str.Substring(0, 16);
        if (sklxx != null && sklxx.Length > 16) sklxx = sklxx.Substring(0, 16);
        if (akcia != null && akcia.Length > 8) akcia = akcia.Substring(0, 8);
    }
}
