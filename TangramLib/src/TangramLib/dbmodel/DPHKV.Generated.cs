#nullable enable


namespace TangramLib.dbmodel;

public partial class DPHKV : IDTO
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
    /// XX(16)
    /// </summary>
    public string? xh;

    /// <summary>
    /// 99999999
    /// </summary>
    public int? xn;

    /// <summary>
    /// XX(40)
    /// </summary>
    public string? rowxx;

    /// <summary>
    /// XX(3)
    /// </summary>
    public string? kvoddiel;

    /// <summary>
    /// XX(6)
    /// </summary>
    public string? dphtyp;

    /// <summary>
    /// XX(1)
    /// </summary>
    public string? dphdruh;

    /// <summary>
    /// 99.99
    /// </summary>
    public decimal? sadzba;

    /// <summary>
    /// XX(16)
    /// </summary>
    public string? icdph;

    /// <summary>
    /// XX(30)
    /// </summary>
    public string? faktura;

    /// <summary>
    /// XX(30)
    /// </summary>
    public string? faktorig;

    /// <summary>
    /// DATUM
    /// </summary>
    public DateOnly? den;

    /// <summary>
    /// NUMBER
    /// </summary>
    public decimal? zaklad;

    /// <summary>
    /// NUMBER
    /// </summary>
    public decimal? danorig;

    /// <summary>
    /// 999
    /// </summary>
    public int? percnd;

    /// <summary>
    /// NUMBER
    /// </summary>
    public decimal? dan;

    /// <summary>
    /// NUMBER
    /// </summary>
    public decimal? dankoef;

    /// <summary>
    /// NUMBER
    /// </summary>
    public decimal? zakladz;

    /// <summary>
    /// NUMBER
    /// </summary>
    public decimal? danz;

    /// <summary>
    /// XX(4)
    /// </summary>
    public string? tk;

    /// <summary>
    /// XX(2)
    /// </summary>
    public string? td;

    /// <summary>
    /// NUMBER
    /// </summary>
    public decimal? mn;

    /// <summary>
    /// XX(3)
    /// </summary>
    public string? mj;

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
    /// XX(1)
    /// </summary>
    public string? onp;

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
    /// Trims each text field to its column length. The int, decimal and date fields, including xid
    /// and xud, are left untouched. Null stays null.
    /// </summary>
    public void Normalize()
    {
        // xx and xh both allow 16 chars; values that differ only after char 16 become equal once
        // trimmed.
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (xh != null && xh.Length > 16) xh = xh.Substring(0, 16);
        if (rowxx != null && rowxx.Length > 40) rowxx = rowxx.Substring(0, 40);
        // kvoddiel allows 3 chars here but 2 in DPHDET. A 3-char value fits this table and loses
        // its last char there.
        if (kvoddiel != null && kvoddiel.Length > 3) kvoddiel = kvoddiel.Substring(0, 3);
        if (dphtyp != null && dphtyp.Length > 6) dphtyp = dphtyp.Substring(0, 6);
        if (dphdruh != null && dphdruh.Length > 1) dphdruh = dphdruh.Substring(0, 1);
        if (icdph != null && icdph.Length > 16) icdph = icdph.Substring(0, 16);
        if (faktura != null && faktura.Length > 30) faktura = faktura.Substring(0, 30);
        if (faktorig != null && faktorig.Length > 30) faktorig = faktorig.Substring(0, 30);
        if (tk != null && tk.Length > 4) tk = tk.Substring(0, 4);
        if (td != null && td.Length > 2) td = td.Substring(0, 2);
        if (mj != null && mj.Length > 3) mj = mj.Substring(0, 3);
        if (origmodul != null && origmodul.Length > 3) origmodul = origmodul.Substring(0, 3);
        if (origdoklad != null && origdoklad.Length > 30) origdoklad = origdoklad.Substring(0, 30);
        if (origxx != null && origxx.Length > 16) origxx = origxx.Substring(0, 16);
        if (onp != null && onp.Length > 1) onp = onp.Substring(0, 1);
        // xio and xuo allow 30 chars; longer values keep the first 30.
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
