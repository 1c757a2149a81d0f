using System;

namespace TangramLib.dbmodel;

public class C_PLATBYUCT: IDTO
{
    public string xx;

    public int? xc;

    public string xio;

    public DateTime? xid;

    public string xuo;

    public DateTime? xud;

    public string kartadruh;

    public string ucetspoj;

    public string poznamka;

    public bool neaktivna;

    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
        if (kartadruh != null && kartadruh.Length > 18) kartadruh = kartadruh.Substring(0, 18);
        if (ucetspoj != null && ucetspoj.Length > 12) ucetspoj = ucetspoj.Substring(0, 12);
        if (poznamka != null && poznamka.Length > 60) poznamka = poznamka.Substring(0, 60);
    }
}
