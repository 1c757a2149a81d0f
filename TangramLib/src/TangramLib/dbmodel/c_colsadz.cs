
/*
 * Holds a key, name, unit and inactive flag; Normalize caps these strings at 10, 250 and 3
 * characters and the audit strings at 30, leaving nulls and the bool, int and date fields alone.
 */
namespace TangramLib.dbmodel;

public class C_COLSADZ : IDTO
{
    public string xx; // not null
    public string nazov;
    public string mj;
    public bool neaktivna; // not null
    public int? xc;
    public string xio;
    public DateTime? xid;
    public string xuo;
    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 10) xx = xx[..10];
        if (nazov != null && nazov.Length > 250) nazov = nazov[..250];
        if (mj != null && mj.Length > 3) mj = mj[..3];
        if (xio != null && xio.Length > 30) xio = xio[..30];
        if (xuo != null && xuo.Length > 30) xuo = xuo[..30];
    }
}
