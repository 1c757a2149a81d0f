using System;

namespace TangramLib.dbmodel;

public class C_MENY: IDTO
{
    public string xx;

    public string skratka;

    public string nazov;

    public int? menj;

    public string nomin;

    public decimal? salzao;

    public bool neaktivna;

    public int? xc;

    public string xio;

    public DateTime? xid;

    public string xuo;

    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 3) xx = xx.Substring(0, 3);
        if (skratka != null && skratka.Length > 3) skratka = skratka.Substring(0, 3);
        if (nazov != null && nazov.Length > 40) nazov = nazov.Substring(0, 40);
        if (nomin != null && nomin.Length > 250) nomin = nomin.Substring(0, 250);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
