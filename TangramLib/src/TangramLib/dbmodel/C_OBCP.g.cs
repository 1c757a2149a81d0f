using System;

namespace TangramLib.dbmodel;

public class C_OBCP: IDTO
{
    public string xx;

    public string nazov;

    public string text;

    public int? platnostdni;

    public bool neaktivna;

    public int? xc;

    public string xio;

    public DateTime? xid;

    public string xuo;

    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 6) xx = xx.Substring(0, 6);
        if (nazov != null && nazov.Length > 40) nazov = nazov.Substring(0, 40);
        if (text != null && text.Length > 6) text = text.Substring(0, 6);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
