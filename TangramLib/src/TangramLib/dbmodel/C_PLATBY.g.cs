using System;

namespace TangramLib.dbmodel;

public class C_PLATBY: IDTO
{
    public string xx;

    public int? xc;

    public string xio;

    public DateTime? xid;

    public string xuo;

    public DateTime? xud;

    public string nazov;

    public string druh;

    public string poddruh;

    public decimal? kurz;

    public string mena;

    public string p_ucetspoj;

    public bool neaktivna;

    public void Normalize()
    {
        if (xx != null && xx.Length > 6) xx = xx.Substring(0, 6);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
        if (nazov != null && nazov.Length > 35) nazov = nazov.Substring(0, 35);
        if (druh != null && druh.Length > 1) druh = druh.Substring(0, 1);
        if (poddruh != null && poddruh.Length > 8) poddruh = poddruh.Substring(0, 8);
        if (mena != null && mena.Length > 3) mena = mena.Substring(0, 3);
        if (p_ucetspoj != null && p_ucetspoj.Length > 12) p_ucetspoj = p_ucetspoj.Substring(0, 12);
    }
}
