using System;

namespace TangramLib.dbmodel;

public class C_KLASPROD: IDTO
{
    public string xx;

    public string nazov;

    public int? odpskup;

    public string popis;

    public bool neaktivna;

    public int? xc;

    public string xio;

    public DateTime? xid;

    public string xuo;

    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 10) xx = xx.Substring(0, 10);
        if (nazov != null && nazov.Length > 120) nazov = nazov.Substring(0, 120);
        if (popis != null && popis.Length > 250) popis = popis.Substring(0, 250);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
