using System;

namespace TangramLib.dbmodel;

public class C_PSC: IDTO
{
    public string xx;

    public string mesto;

    public string predvolba;

    public string okres;

    public string kraj;

    public string stat;

    public bool neaktivna;

    public int? xc;

    public string xio;

    public DateTime? xid;

    public string xuo;

    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 8) xx = xx.Substring(0, 8);
        if (mesto != null && mesto.Length > 30) mesto = mesto.Substring(0, 30);
        if (predvolba != null && predvolba.Length > 10) predvolba = predvolba.Substring(0, 10);
        if (okres != null && okres.Length > 2) okres = okres.Substring(0, 2);
        if (kraj != null && kraj.Length > 2) kraj = kraj.Substring(0, 2);
        if (stat != null && stat.Length > 2) stat = stat.Substring(0, 2);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
