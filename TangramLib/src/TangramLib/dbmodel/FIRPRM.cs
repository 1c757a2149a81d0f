/*
 * Stores a record of string fields plus xc and two timestamps. Normalize cuts each string field to
 * its limit in place; for example, a 20-character prm becomes its first 13 characters.
 */
namespace TangramLib.dbmodel;

public class FIRPRM : IDTO
{
    public string? xx;
    public string? kod;
    public string? prm;
    public string? hodnota;
    public int? xc;
    public string? xio;
    public string? xuo;
    public DateTime? xid;
    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (kod != null && kod.Length > 17) kod = kod.Substring(0, 17);
        if (prm != null && prm.Length > 13) prm = prm.Substring(0, 13);
        if (hodnota != null && hodnota.Length > 250) hodnota = hodnota.Substring(0, 250);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
