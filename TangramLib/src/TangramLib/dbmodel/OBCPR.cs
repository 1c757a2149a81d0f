/*
 * Holds one line-style record of a fixed-width table: audit fields, then xh/xn, codes and text, a
 * quantity, decimal price and discount values, and a rate. Normalize cuts only the text fields to
 * their C(n) widths by keeping the leading characters. The N(15,3), N(16,6), N(16,2) and N(6,2)
 * decimals are stored as set, with no rounding, so values must already fit their sizes.
 */
namespace TangramLib.dbmodel;

public class OBCPR : IDTO
{
    public string? xx;        // C(16)
    public int? xc;
    public string? xio;        // C(30)
    public DateTime? xid;        // T(8)
    public string? xuo;        // C(30)
    public DateTime? xud;        // T(8)
    public string? xh;        // C(16)
    /// <summary>
    /// xn has an N(4) note but is an unbounded int? here.
    /// </summary>
    public int? xn;        // N(4)
    public string? blok;        // C(1)
    public string? kod;        // C(20)
    /// <summary>
    /// popis allows 2000 characters and znazov 200, so long free text is cut at different lengths
    /// in the two fields.
    /// </summary>
    public string? popis;        // C(2000)
    public string? znazov;        // C(200)
    public decimal? mn;        // N(15,3)
    public string? sklad;        // C(3)
    public string? str;        // C(16)
    public string? zak;        // C(16)
    public string? kp;        // C(16)
    /// <summary>
    /// nadcena, zlava and sadzba_dph share N(6,2) and are not range-checked in this class.
    /// </summary>
    public decimal? nadcena;        // N(6,2)
    public decimal? cm_cenn;        // N(16,6)
    public decimal? cm_jedn;        // N(16,6)
    public decimal? cm_bdph;        // N(16,6)
    public decimal? cm_suma;        // N(16,2)
    public decimal? cd_cenn;        // N(16,6)
    public decimal? cd_jedn;        // N(16,6)
    public decimal? cd_cena;        // N(16,2)
    public decimal? cd_suma;        // N(16,2)
    public string? zl_typ;        // C(1)
    public decimal? zl_r;        // N(16,2)
    public decimal? zlava;        // N(6,2)
    public decimal? sadzba_dph;        // N(6,2)
    public string? akcia;        // C(8)

    /// <summary>
    /// Covers the 14 text fields. Null or short values are left alone, and blok or zl_typ longer
    /// than 1 character keep only their first character, so "XY" becomes "X".
    /// </summary>
    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
        if (xh != null && xh.Length > 16) xh = xh.Substring(0, 16);
        if (blok != null && blok.Length > 1) blok = blok.Substring(0, 1);
        if (kod != null && kod.Length > 20) kod = kod.Substring(0, 20);
        if (popis != null && popis.Length > 2000) popis = popis.Substring(0, 2000);
        if (znazov != null && znazov.Length > 200) znazov = znazov.Substring(0, 200);
        if (sklad != null && sklad.Length > 3) sklad = sklad.Substring(0, 3);
        if (str != null && str.Length > 16) str = str.Substring(0, 16);
        if (zak != null && zak.Length > 16) zak = zak.Substring(0, 16);
        if (kp != null && kp.Length > 16) kp = kp.Substring(0, 16);
        if (zl_typ != null && zl_typ.Length > 1) zl_typ = zl_typ.Substring(0, 1);
        if (akcia != null && akcia.Length > 8) akcia = akcia.Substring(0, 8);
    }
}
