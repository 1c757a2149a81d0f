/*
 * A fixed-width record held as public nullable fields, with widths in trailing comments. Normalize
 * cuts each text field longer than its width to its leading characters. Date fields are not
 * checked.
 */
namespace TangramLib.dbmodel;

public class KONZNAMKY : IDTO
{
    public string? xx;        // C(16)
    public int? xc;
    public string? id;        // C(10)
    public string? balik;        // C(12)
    public string? skobal;        // C(12)
    public string? probal;        // C(12)
    /// <summary>
    /// predmet and stav hold a single character. A longer value such as "AB" is cut to "A" by
    /// Normalize.
    /// </summary>
    public string? predmet;        // C(1)
    public string? stav;        // C(1)
    public DateOnly? d_zmenastavu;        // D(8)
    public string? rozmer;        // C(30)
    public DateOnly? d_odobratie;        // D(8)
    public DateOnly? d_oznamenie;        // D(8)
    public DateOnly? d_expiracia;        // D(8)
    public string? tovar;        // C(20)
    public string? objcis;        // C(30)
    /// <summary>
    /// dovodreklamacie is the widest field here at 250 characters.
    /// </summary>
    public string? dovodreklamacie;        // C(250)
    public string? xio;        // C(30)
    public DateTime? xid;        // T(8)
    public string? xuo;        // C(30)
    public DateTime? xud;        // T(8)

    /// <summary>
    /// Null fields, empty strings and strings within their width are left as they are. Running it
    /// twice gives the same result as running it once.
    /// </summary>
    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (id != null && id.Length > 10) id = id.Substring(0, 10);
        if (balik != null && balik.Length > 12) balik = balik.Substring(0, 12);
        if (skobal != null && skobal.Length > 12) skobal = skobal.Substring(0, 12);
        if (probal != null && probal.Length > 12) probal = probal.Substring(0, 12);
        if (predmet != null && predmet.Length > 1) predmet = predmet.Substring(0, 1);
        if (stav != null && stav.Length > 1) stav = stav.Substring(0, 1);
        if (rozmer != null && rozmer.Length > 30) rozmer = rozmer.Substring(0, 30);
        if (tovar != null && tovar.Length > 20) tovar = tovar.Substring(0, 20);
        if (objcis != null && objcis.Length > 30) objcis = objcis.Substring(0, 30);
        if (dovodreklamacie != null && dovodreklamacie.Length > 250) dovodreklamacie = dovodreklamacie.Substring(0, 250);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
