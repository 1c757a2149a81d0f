using System;

namespace TangramLib.dbmodel;

public class C_OBCHZAST: IDTO
{
    public string xx;

    public string nazov;

    public bool neaktivna;

    public int? xc;

    public string xio;

    public DateTime? xid;

    public string xuo;

    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 10) xx = xx.Substring(0, 10);
        if (nazov != null && nazov.Length > 80) nazov = nazov.Substring(0, 80);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
