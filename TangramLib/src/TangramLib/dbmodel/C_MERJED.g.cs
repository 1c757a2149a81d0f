using System;

namespace TangramLib.dbmodel;

public class C_MERJED: IDTO
{
    public string xx;

    public string nazov;

    public bool neaktivna;

    public string kodefa;

    public int? xc;

    public string xio;

    public DateTime? xid;

    public string xuo;

    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 3) xx = xx.Substring(0, 3);
        if (nazov != null && nazov.Length > 30) nazov = nazov.Substring(0, 30);
        if (kodefa != null && kodefa.Length > 3) kodefa = kodefa.Substring(0, 3);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
