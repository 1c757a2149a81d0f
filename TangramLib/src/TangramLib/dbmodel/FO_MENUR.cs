/*
 * Holds a record with an int? riadok and a bool flg_stop among its string fields. Normalize cuts
 * each string field to its limit in place and leaves riadok, flg_stop, xc and the timestamps
 * unchanged.
 */
namespace TangramLib.dbmodel;

public class FO_MENUR : IDTO
{
    public string? xx;
    public string? xh;
    public string? px;
    public int? riadok;
    public string? kod;
    public string? kod_vyuct;
    public string? nazov;
    public string? popis;
    public string? alergeny;
    public string? hmotnost;
    public bool flg_stop;
    public int? xc;
    public string? xio;
    public DateTime? xid;
    public string? xuo;
    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (xh != null && xh.Length > 16) xh = xh.Substring(0, 16);
        // px keeps only its first character, so any longer value is reduced to one char.
        if (px != null && px.Length > 1) px = px.Substring(0, 1);
        if (kod != null && kod.Length > 20) kod = kod.Substring(0, 20);
        if (kod_vyuct != null && kod_vyuct.Length > 20) kod_vyuct = kod_vyuct.Substring(0, 20);
        // nazov and popis allow 200 characters, while alergeny and hmotnost, further down, stop at
        // 30.
        if (nazov != null && nazov.Length > 200) nazov = nazov.Substring(0, 200);
        if (popis != null && popis.Length > 200) popis = popis.Substring(0, 200);
        if (alergeny != null && alergeny.Length > 30) alergeny = alergeny.Substring(0, 30);
        if (hmotnost != null && hmotnost.Length > 30) hmotnost = hmotnost.Substring(0, 30);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
