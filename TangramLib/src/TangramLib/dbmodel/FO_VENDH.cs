/*
 * Holds a record whose Normalize cuts xx, xio and xuo to 30 characters and nazov to 100, in place,
 * leaving xc and the timestamps unchanged.
 */
namespace TangramLib.dbmodel;

public class FO_VENDH : IDTO
{
    public string? xx;
    public string? nazov;
    public int? xc;
    public string? xio;
    public DateTime? xid;
    public string? xuo;
    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 30) xx = xx.Substring(0, 30);
        if (nazov != null && nazov.Length > 100) nazov = nazov.Substring(0, 100);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
