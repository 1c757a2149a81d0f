using System;

namespace TangramLib.dbmodel;

public class C_P_RZ: IDTO
{
    public string xx;

    public string nazov;

    public string zh;

    public int? lu;

    public int? xc;

    public string xio;

    public DateTime? xid;

    public string xuo;

    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 8) xx = xx.Substring(0, 8);
        if (nazov != null && nazov.Length > 60) nazov = nazov.Substring(0, 60);
        if (zh != null && zh.Length > 1) zh = zh.Substring(0, 1);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
