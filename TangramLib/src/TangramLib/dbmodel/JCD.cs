/*
 * Carries one record of a fixed-width table as public nullable fields: dates, text codes, four
 * numbered groups of decimal and text fields, and audit fields at the end. The trailing C(n)
 * comments give each text column's width, and Normalize enforces only those widths by cutting
 * longer strings to their leading characters. Decimal and date values are not checked or rounded,
 * so they must already fit the N and D sizes when the record is written.
 */
namespace TangramLib.dbmodel;

public class JCD : IDTO
{
    /// <summary>
    /// xx is 12 characters wide here, not 16, so a 16-character value would lose its last 4
    /// characters in Normalize.
    /// </summary>
    public string? xx;        // C(12)
    public int? xc;
    public string? uo;        // C(6)
    public DateOnly? d_zdanpl;        // D(8)
    public DateOnly? d_splatn;        // D(8)
    public DateOnly? d_zauct;        // D(8)
    public DateOnly? d_odpoc;        // D(8)
    public string? firma;        // C(10)
    public string? icdph;        // C(16)
    public string? vs;        // C(30)
    public string? ss;        // C(10)
    public string? ks;        // C(4)
    public string? str;        // C(16)
    public string? zak;        // C(16)
    public string? kp;        // C(16)
    public string? popis;        // C(60)
    /// <summary>
    /// These N(13,2) decimals are not rounded or range-checked anywhere in this class. A value such
    /// as 1.005 keeps its third decimal unless the caller rounds it first.
    /// </summary>
    public decimal? zakl1;        // N(13,2)
    public decimal? zakl2;        // N(13,2)
    public decimal? zakl3;        // N(13,2)
    public decimal? zakl4;        // N(13,2)
    public decimal? dan1;        // N(13,2)
    public decimal? dan2;        // N(13,2)
    public decimal? dan3;        // N(13,2)
    public decimal? dan4;        // N(13,2)
    /// <summary>
    /// typ1 to typ4 share the same 6-character limit and are each cut separately in Normalize.
    /// </summary>
    public string? typ1;        // C(6)
    public string? typ2;        // C(6)
    public string? typ3;        // C(6)
    public string? typ4;        // C(6)
    public decimal? sumazal;        // N(13,2)
    public decimal? sumaclo;        // N(13,2)
    public decimal? sumadpr;        // N(13,2)
    public decimal? sumauhr;        // N(13,2)
    /// <summary>
    /// vszal is 20 wide while vs above is 30, so the same text put in both can end up cut
    /// differently.
    /// </summary>
    public string? vszal;        // C(20)
    public string? sszal;        // C(10)
    /// <summary>
    /// The five ucet fields are all limited to 12 characters.
    /// </summary>
    public string? ucetzal;        // C(12)
    public string? ucetclo;        // C(12)
    public string? ucetdpr;        // C(12)
    public string? ucetzao;        // C(12)
    public string? ucetuhr;        // C(12)
    public string? uhradadph;        // C(30)
    public string? xp;        // C(6)
    public string? xio;        // C(30)
    public DateTime? xid;        // T(8)
    public string? xuo;        // C(30)
    public DateTime? xud;        // T(8)

    /// <summary>
    /// Covers each of the 26 text fields. A null check comes before each Length read, so unset
    /// fields stay null, and strings at or under their width are kept unchanged and unpadded.
    /// Example: a 35-character vs is cut to its first 30 characters, and a 5-character ks is cut to
    /// its first 4. The limits count .NET chars, not bytes.
    /// </summary>
    public void Normalize()
    {
        if (xx != null && xx.Length > 12) xx = xx.Substring(0, 12);
        if (uo != null && uo.Length > 6) uo = uo.Substring(0, 6);
        if (firma != null && firma.Length > 10) firma = firma.Substring(0, 10);
        if (icdph != null && icdph.Length > 16) icdph = icdph.Substring(0, 16);
        if (vs != null && vs.Length > 30) vs = vs.Substring(0, 30);
        if (ss != null && ss.Length > 10) ss = ss.Substring(0, 10);
        if (ks != null && ks.Length > 4) ks = ks.Substring(0, 4);
        if (str != null && str.Length > 16) str = str.Substring(0, 16);
        if (zak != null && zak.Length > 16) zak = zak.Substring(0, 16);
        if (kp != null && kp.Length > 16) kp = kp.Substring(0, 16);
        if (popis != null && popis.Length > 60) popis = popis.Substring(0, 60);
        if (typ1 != null && typ1.Length > 6) typ1 = typ1.Substring(0, 6);
        if (typ2 != null && typ2.Length > 6) typ2 = typ2.Substring(0, 6);
        if (typ3 != null && typ3.Length > 6) typ3 = typ3.Substring(0, 6);
        if (typ4 != null && typ4.Length > 6) typ4 = typ4.Substring(0, 6);
        if (vszal != null && vszal.Length > 20) vszal = vszal.Substring(0, 20);
        if (sszal != null && sszal.Length > 10) sszal = sszal.Substring(0, 10);
        if (ucetzal != null && ucetzal.Length > 12) ucetzal = ucetzal.Substring(0, 12);
        if (ucetclo != null && ucetclo.Length > 12) ucetclo = ucetclo.Substring(0, 12);
        if (ucetdpr != null && ucetdpr.Length > 12) ucetdpr = ucetdpr.Substring(0, 12);
        if (ucetzao != null && ucetzao.Length > 12) ucetzao = ucetzao.Substring(0, 12);
        if (ucetuhr != null && ucetuhr.Length > 12) ucetuhr = ucetuhr.Substring(0, 12);
        if (uhradadph != null && uhradadph.Length > 30) uhradadph = uhradadph.Substring(0, 30);
        if (xp != null && xp.Length > 6) xp = xp.Substring(0, 6);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
