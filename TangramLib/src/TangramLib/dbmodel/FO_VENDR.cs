/*
 * Holds a record whose Normalize trims its string fields in place. xh is capped at 30, the same
 * cap as xx in FO_VENDH. slot keeps its first 6 characters, so an 8-character slot loses its last
 * 2.
 */
namespace TangramLib.dbmodel;

public class FO_VENDR : IDTO
{
    public string? xx;
    public string? xh;
    public string? slot;
    public string? kod;
    public int? xc;
    public string? xio;
    public DateTime? xid;
    public string? xuo;
    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (xh != null && xh.Length > 30) xh = xh.Substring(0, 30);
        if (slot != null && slot.Length > 6) slot = slot.Substring(0, 6);
        if (kod != null && kod.Length > 20) kod = kod.Substring(0, 20);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
