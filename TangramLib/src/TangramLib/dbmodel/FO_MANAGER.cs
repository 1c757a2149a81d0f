/*
 * Stores a record of string codes with xc and timestamps. Normalize cuts those strings in place:
 * manager to 8, zam to 10 and str to 17 characters, with xio and xuo to 30.
 */
namespace TangramLib.dbmodel;

public class FO_MANAGER : IDTO
{
    public string? xx;
    public string? manager;
    public string? zam;
    public string? str;
    public int? xc;
    public string? xio;
    public string? xuo;
    public DateTime? xid;
    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (manager != null && manager.Length > 8) manager = manager.Substring(0, 8);
        if (zam != null && zam.Length > 10) zam = zam.Substring(0, 10);
        if (str != null && str.Length > 17) str = str.Substring(0, 17);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
