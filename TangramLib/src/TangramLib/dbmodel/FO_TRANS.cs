/*
 * Holds a record of strings, the int? fields cas and da to df, decimal sums and a bool storno.
 * Normalize shortens only the string fields in place, leaving numbers, dates and flags as given.
 */
namespace TangramLib.dbmodel;

public class FO_TRANS : IDTO
{
    public string? xx;
    public string? druh;
    public string? origmodul;
    public DateOnly? datum;
    public int? cas;
    public string? device;
    public decimal? suma;
    public string? osc;
    public bool storno;
    public string? objxx;
    public string? pckasaxx;
    public string? finrxx;
    public string? karta;
    public string? str;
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
    public DateTime? xid;
    public string? xuo;
    public DateTime? xud;

    public void Normalize()
    {
        // xx is capped at 10 here, so a 12-character xx keeps its first 10.
        if (xx != null && xx.Length > 10) xx = xx.Substring(0, 10);
        // druh and origmodul keep a single character each.
        if (druh != null && druh.Length > 1) druh = druh.Substring(0, 1);
        if (origmodul != null && origmodul.Length > 1) origmodul = origmodul.Substring(0, 1);
        if (device != null && device.Length > 30) device = device.Substring(0, 30);
        if (osc != null && osc.Length > 8) osc = osc.Substring(0, 8);
        // objxx, pckasaxx and finrxx are capped at 16, the same as the xx cap of FO_OBJH and
        // several other records.
        if (objxx != null && objxx.Length > 16) objxx = objxx.Substring(0, 16);
        if (pckasaxx != null && pckasaxx.Length > 16) pckasaxx = pckasaxx.Substring(0, 16);
        if (finrxx != null && finrxx.Length > 16) finrxx = finrxx.Substring(0, 16);
        // karta is capped at 20, as evid is in FO_KARTY.
        if (karta != null && karta.Length > 20) karta = karta.Substring(0, 20);
        if (str != null && str.Length > 17) str = str.Substring(0, 17);
        if (popis != null && popis.Length > 60) popis = popis.Substring(0, 60);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
