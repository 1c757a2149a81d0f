using System;

namespace TangramLib.dbmodel;

public class C_RVM: IDTO
{
    public string xx;

    public string nazov;

    public string typ;

    public string xp;

    public int? xc;

    public string xio;

    public DateTime? xid;

    public string xuo;

    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 10) xx = xx.Substring(0, 10);
        if (nazov != null && nazov.Length > 40) nazov = nazov.Substring(0, 40);
        if (typ != null && typ.Length > 1) typ = typ.Substring(0, 1);
        if (xp != null && xp.Length > 6) xp = xp.Substring(0, 6);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
