/*
 * A small fixed-width record whose Normalize cuts its three text fields, of widths 3, 13 and 30,
 * to those lengths.
 */
namespace TangramLib.dbmodel;

public class OBDOBIA : IDTO
{
    public string? xx;        // C(3)
    public string? uo;        // C(13)
    public string? xo;        // C(30)
    public DateTime? xd;        // T(8)

    public void Normalize()
    {
        if (xx != null && xx.Length > 3) xx = xx.Substring(0, 3);
        if (uo != null && uo.Length > 13) uo = uo.Substring(0, 13);
        if (xo != null && xo.Length > 30) xo = xo.Substring(0, 30);
    }
}
