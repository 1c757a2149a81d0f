using System;

namespace TangramLib.dbmodel;

public class C_OBV: IDTO
{
    public string xx;

    public string nazov;

    public bool f_intobj;

    public string f_cena;

    public bool f_zavazna;

    public bool f_edi;

    public string text;

    public string footer;

    public int? termindni;

    public string vosklad;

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
        if (f_cena != null && f_cena.Length > 1) f_cena = f_cena.Substring(0, 1);
        if (text != null && text.Length > 6) text = text.Substring(0, 6);
        if (footer != null && footer.Length > 6) footer = footer.Substring(0, 6);
        if (vosklad != null && vosklad.Length > 3) vosklad = vosklad.Substring(0, 3);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
