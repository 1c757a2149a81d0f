/*
 * Holds a record of strings, decimal sums, four bools, a DateTime casvyd and six int? fields da to
 * df. Normalize only cuts the strings in place. Sums, flags and counts are stored as given, with
 * no range or consistency check.
 */
namespace TangramLib.dbmodel;

public class FO_OBJH : IDTO
{
    public string? xx;
    public string? webkey;
    public string? osc;
    public string? str;
    public string? miesto;
    public DateOnly? datum;
    public string? druhvydaja;
    public decimal? suma;
    public string? transakcia;
    public bool storno;
    public bool burza;
    public bool vydana;
    public DateTime? casvyd;
    public bool volne;
    public string? popis;
    public decimal? nsuma;
    public decimal? dsuma;
    public int? da;
    public int? db;
    public int? dc;
    public int? dd;
    public int? de;
    public int? df;
    public int? xc;
    public string? xio;
    public string? xuo;
    public DateTime? xid;
    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (webkey != null && webkey.Length > 20) webkey = webkey.Substring(0, 20);
        // osc keeps 8, str 17, miesto 10 and druhvydaja 6 characters, the same caps those names
        // carry in the other records that have them.
        if (osc != null && osc.Length > 8) osc = osc.Substring(0, 8);
        if (str != null && str.Length > 17) str = str.Substring(0, 17);
        if (miesto != null && miesto.Length > 10) miesto = miesto.Substring(0, 10);
        if (druhvydaja != null && druhvydaja.Length > 6) druhvydaja = druhvydaja.Substring(0, 6);
        if (transakcia != null && transakcia.Length > 10) transakcia = transakcia.Substring(0, 10);
        // popis is capped at 60 here, so 80 characters become the first 60.
        if (popis != null && popis.Length > 60) popis = popis.Substring(0, 60);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
