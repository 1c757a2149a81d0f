/*
 * Holds a record with two decimal fields alongside its strings. Normalize cuts only the string
 * fields, so cenasf, cenadz, xc and the timestamps pass through unchanged.
 */
namespace TangramLib.dbmodel;

public class FO_DOTACIE : IDTO
{
    public string? xx;
    public string? str;
    public string? kod;
    public string? cs;
    public decimal? cenasf;
    public decimal? cenadz;
    public string? sposob;
    public string? popis;
    public int? xc;
    public string? xio;
    public DateTime? xid;
    public string? xuo;
    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 20) xx = xx.Substring(0, 20);
        if (str != null && str.Length > 17) str = str.Substring(0, 17);
        if (kod != null && kod.Length > 20) kod = kod.Substring(0, 20);
        if (cs != null && cs.Length > 6) cs = cs.Substring(0, 6);
        // sposob keeps just its first character and popis its first 200. For example, a
        // 250-character popis loses its last 50.
        if (sposob != null && sposob.Length > 1) sposob = sposob.Substring(0, 1);
        if (popis != null && popis.Length > 200) popis = popis.Substring(0, 200);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
