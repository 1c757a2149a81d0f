/*
 * Holds a record that has no xio/xuo pair. Normalize cuts its string fields, including xo to 30
 * characters, and leaves datum, mn, uzatvorene and zmazany untouched.
 */
namespace TangramLib.dbmodel;

public class FO_KOSIK : IDTO
{
    public string? xx;
    public string? xd;
    public DateOnly? datum;
    public string? osc;
    public string? kod;
    public decimal? mn;
    public string? kasa;
    public string? xo;
    public string? predavac;
    public DateTime? uzatvorene;
    public bool zmazany;

    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        // xd is capped at 23 characters, so an xd of 25 characters keeps its first 23.
        if (xd != null && xd.Length > 23) xd = xd.Substring(0, 23);
        if (osc != null && osc.Length > 8) osc = osc.Substring(0, 8);
        if (kod != null && kod.Length > 20) kod = kod.Substring(0, 20);
        if (kasa != null && kasa.Length > 6) kasa = kasa.Substring(0, 6);
        if (xo != null && xo.Length > 30) xo = xo.Substring(0, 30);
        if (predavac != null && predavac.Length > 8) predavac = predavac.Substring(0, 8);
    }
}
