/*
 * Holds a record of strings, three decimal amounts and two int? counts. Normalize cuts the strings
 * in place and does not touch kreditmin, limtd, limtm, limjd or limjm, so negative or out-of-range
 * numbers pass through.
 */
namespace TangramLib.dbmodel;

public class FO_STR : IDTO
{
    public string? xx;
    public string? skupina;
    public string? stredisko;
    public string? nazov;
    public string? kartatyp;
    public decimal? kreditmin;
    public decimal? limtd;
    public decimal? limtm;
    public int? limjd;
    public int? limjm;
    public string? csjedlo;
    public string? csnj;
    public string? cstovar;
    public string? miesto;
    public string? prava;
    public int? xc;
    public string? xio;
    public DateTime? xid;
    public string? xuo;
    public DateTime? xud;

    public void Normalize()
    {
        // xx is capped at 17, the same cap as the str fields of FO_OBJH and FO_TRANS.
        if (xx != null && xx.Length > 17) xx = xx.Substring(0, 17);
        if (skupina != null && skupina.Length > 6) skupina = skupina.Substring(0, 6);
        if (stredisko != null && stredisko.Length > 10) stredisko = stredisko.Substring(0, 10);
        if (nazov != null && nazov.Length > 40) nazov = nazov.Substring(0, 40);
        if (kartatyp != null && kartatyp.Length > 1) kartatyp = kartatyp.Substring(0, 1);
        // csjedlo, csnj and cstovar share the 6-character cap of cs in FO_DOTACIE and FO_OBJR.
        if (csjedlo != null && csjedlo.Length > 6) csjedlo = csjedlo.Substring(0, 6);
        if (csnj != null && csnj.Length > 6) csnj = csnj.Substring(0, 6);
        if (cstovar != null && cstovar.Length > 6) cstovar = cstovar.Substring(0, 6);
        if (miesto != null && miesto.Length > 10) miesto = miesto.Substring(0, 10);
        // prava keeps its first 3 characters.
        if (prava != null && prava.Length > 3) prava = prava.Substring(0, 3);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
