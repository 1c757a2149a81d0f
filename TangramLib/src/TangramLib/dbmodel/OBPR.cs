/*
 * Holds one line-style record of a fixed-width table: audit fields, xh/xn, code and text fields,
 * five N(15,3) quantities, dates, price and discount decimals, and a currency code. Normalize cuts
 * each text field longer than its C(n) width to its leading characters. The decimals, dates and
 * the two non-nullable bools are left as set, so values must already fit their N and D sizes.
 */
namespace TangramLib.dbmodel;

public class OBPR : IDTO
{
    public string? xx;        // C(16)
    public int? xc;
    public string? xio;        // C(30)
    public DateTime? xid;        // T(8)
    public string? xuo;        // C(30)
    public DateTime? xud;        // T(8)
    public string? xh;        // C(16)
    /// <summary>
    /// xn carries an N(4) note but is not bounded here.
    /// </summary>
    public int? xn;        // N(4)
    public string? blok;        // C(1)
    public string? kod;        // C(20)
    public string? popis;        // C(2000)
    public string? znazov;        // C(200)
    /// <summary>
    /// zavazna and vybr are plain bools, so an unset record reads false for both.
    /// </summary>
    public bool zavazna;
    /// <summary>
    /// mn, mndod, mnstorno, mnzost and mnrez are independent N(15,3) fields. Nothing in this class
    /// keeps them consistent with one another or rounds them to 3 decimals.
    /// </summary>
    public decimal? mn;        // N(15,3)
    public decimal? mndod;        // N(15,3)
    public decimal? mnstorno;        // N(15,3)
    public decimal? mnzost;        // N(15,3)
    public decimal? mnrez;        // N(15,3)
    public string? sklad;        // C(3)
    public string? str;        // C(16)
    public string? zak;        // C(16)
    public string? kp;        // C(16)
    public DateOnly? d_potvrd;        // D(8)
    public DateOnly? d_dod;        // D(8)
    public bool vybr;
    public decimal? nadcena;        // N(6,2)
    public decimal? cm_cenn;        // N(16,6)
    public decimal? cm_jedn;        // N(16,6)
    public decimal? cm_bdph;        // N(16,6)
    public decimal? cm_suma;        // N(16,2)
    public decimal? cd_cenn;        // N(16,6)
    public decimal? cd_jedn;        // N(16,6)
    public decimal? cd_cena;        // N(16,2)
    public decimal? cd_suma;        // N(16,2)
    /// <summary>
    /// mena is limited to 3 characters by Normalize.
    /// </summary>
    public string? mena;        // C(3)
    public string? zl_typ;        // C(1)
    public decimal? zl_t;        // N(16,2)
    public decimal? zl_bal;        // N(16,2)
    public decimal? zlava;        // N(6,2)
    public decimal? sadzba_dph;        // N(6,2)
    public string? akcia;        // C(8)
    public decimal? cm_sdph;        // N(16,6)

    /// <summary>
    /// Covers all 15 text fields. Null or in-width values stay unchanged. Example: a 2005-character
    /// popis keeps its first 2000, and a 10-character akcia keeps its first 8.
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
        if (mena != null && mena.Length > 3) mena = mena.Substring(0, 3);
        if (zl_typ != null && zl_typ.Length > 1) zl_typ = zl_typ.Substring(0, 1);
        if (akcia != null && akcia.Length > 8) akcia = akcia.Substring(0, 8);
    }
}
