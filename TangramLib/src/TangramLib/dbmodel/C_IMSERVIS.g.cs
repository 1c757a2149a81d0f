using System;

namespace TangramLib.dbmodel;

public class C_IMSERVIS: IDTO
{
    public string xx;

    public string nazov;

    public int? interval;

    public string flg_plan;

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
        if (flg_plan != null && flg_plan.Length > 1) flg_plan = flg_plan.Substring(0, 1);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
