using System;

namespace TangramLib.dbmodel;

public class C_OBPSTAV: IDTO
{
    public string xx;

    public int? xc;

    public string nazov;

    public string popis;

    public string povolene;

    public string xio;

    public DateTime? xid;

    public string xuo;

    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 1) xx = xx.Substring(0, 1);
        if (nazov != null && nazov.Length > 30) nazov = nazov.Substring(0, 30);
        if (popis != null && popis.Length > 120) popis = popis.Substring(0, 120);
        if (povolene != null && povolene.Length > 10) povolene = povolene.Substring(0, 10);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
