using System;

namespace TangramLib.dbmodel;

public class C_POPISY: IDTO
{
    public string xx;

    public int? xc;

    public string kod;

    public string popis;

    public string xio;

    public DateTime? xid;

    public string xuo;

    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (kod != null && kod.Length > 6) kod = kod.Substring(0, 6);
        if (popis != null && popis.Length > 60) popis = popis.Substring(0, 60);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
