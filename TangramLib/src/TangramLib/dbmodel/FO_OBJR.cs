/*
 * Holds a record of strings with an int? riadok, a decimal cena and a bool dotacia. Normalize cuts
 * each string field to a fixed length in place and leaves the other fields as given.
 */
using System;

namespace TangramLib.dbmodel;

public class FO_OBJR : IDTO
{
    public string? xx;
    public string? xh;
    public string? px;
    public int? riadok;
    public string? kod;
    public string? kod_vyuct;
    public decimal? cena;
    public string? cs;
    public bool dotacia;
    public string? errortext;
    public int? xc;
    public string? xio;
    public DateTime? xid;
    public string? xuo;
    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (xh != null && xh.Length > 16) xh = xh.Substring(0, 16);
        // px keeps one character, as in FO_MENUR.
        if (px != null && px.Length > 1) px = px.Substring(0, 1);
        if (kod != null && kod.Length > 20) kod = kod.Substring(0, 20);
        if (kod_vyuct != null && kod_vyuct.Length > 20) kod_vyuct = kod_vyuct.Substring(0, 20);
        if (cs != null && cs.Length > 6) cs = cs.Substring(0, 6);
        // errortext is capped at 100 characters, so a 150-character message keeps its first 100.
        if (errortext != null && errortext.Length > 100) errortext = errortext.Substring(0, 100);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
