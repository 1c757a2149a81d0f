/*
 * Holds one header-style record of a fixed-width table as public nullable fields, with audit
 * fields first, then document, date, text, decimal and delivery-address fields. Trailing comments
 * give each column's width, and Normalize enforces only the C(n) text widths by keeping the
 * leading characters of longer strings. Nothing in this class checks the long, int, decimal or
 * date fields, so those must fit their N and D sizes before the record is stored. Normalize takes
 * no arguments and changes the fields in place, so callers see the cut values in the same object.
 */
namespace TangramLib.dbmodel;

public class OBCPH : IDTO
{
    public string? xx;        // C(16)
    public int? xc;
    public string? xio;        // C(30)
    public DateTime? xid;        // T(8)
    public string? xuo;        // C(30)
    public DateTime? xud;        // T(8)
    public string? druhdok;        // C(6)
    /// <summary>
    /// cdok is long because an N(12) value can exceed int's maximum of 2,147,483,647.
    /// </summary>
    public long? cdok;        // N(12)
    public string? extcis;        // C(20)
    public DateOnly? datum;        // D(8)
    public DateOnly? d_termin;        // D(8)
    public DateOnly? d_potvrd;        // D(8)
    public DateOnly? d_objed;        // D(8)
    /// <summary>
    /// pravdepodobnost has an N(4) note but is a plain int? with no bound here.
    /// </summary>
    public int? pravdepodobnost;        // N(4)
    public string? sp_uhrady;        // C(1)
    public string? dodavka;        // C(30)
    public string? stav;        // C(1)
    public string? obphxx;        // C(16)
    /// <summary>
    /// firmaxx is 17 wide, one more than the 16-character xx and obphxx, so Normalize keeps 17
    /// characters of it.
    /// </summary>
    public string? firmaxx;        // C(17)
    public string? trasa;        // C(10)
    public string? popis;        // C(250)
    public string? referent;        // C(30)
    public string? telefon;        // C(30)
    public string? xp;        // C(6)
    public string? zam;        // C(10)
    public string? kampan;        // C(16)
    public string? lead;        // C(16)
    public string? sklad;        // C(3)
    public string? censkup;        // C(6)
    /// <summary>
    /// kurz and zl_f are N(16,6) decimals that are neither rounded nor range-checked here.
    /// </summary>
    public decimal? kurz;        // N(16,6)
    public decimal? zl_f;        // N(16,6)
    /// <summary>
    /// text can hold up to 2000 characters, the widest field in this record.
    /// </summary>
    public string? text;        // C(2000)
    public string? obchzast;        // C(10)
    /// <summary>
    /// The eleven delivery fields are mostly 60 wide, except delivery_post at 8 and
    /// delivery_country at 2.
    /// </summary>
    public string? delivery_company;        // C(60)
    public string? delivery_name;        // C(60)
    public string? delivery_firstname;        // C(60)
    public string? delivery_lastname;        // C(60)
    public string? delivery_addr1;        // C(60)
    public string? delivery_addr2;        // C(60)
    public string? delivery_post;        // C(8)
    public string? delivery_city;        // C(60)
    /// <summary>
    /// A 3-character delivery_country keeps only its first 2 characters after Normalize.
    /// </summary>
    public string? delivery_country;        // C(2)
    public string? delivery_email;        // C(60)
    public string? delivery_phone;        // C(60)

    /// <summary>
    /// Each of the 33 text fields gets its own test. Null fields stay null, strings at or under
    /// their width stay unchanged, and nothing is padded or trimmed of whitespace. Example: a
    /// 70-character delivery_addr1 keeps characters 0 to 59. Each line touches only its own field,
    /// so the order of the lines does not matter, and a repeated call changes nothing.
    /// </summary>
    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
        if (druhdok != null && druhdok.Length > 6) druhdok = druhdok.Substring(0, 6);
        if (extcis != null && extcis.Length > 20) extcis = extcis.Substring(0, 20);
        if (sp_uhrady != null && sp_uhrady.Length > 1) sp_uhrady = sp_uhrady.Substring(0, 1);
        if (dodavka != null && dodavka.Length > 30) dodavka = dodavka.Substring(0, 30);
        if (stav != null && stav.Length > 1) stav = stav.Substring(0, 1);
        if (obphxx != null && obphxx.Length > 16) obphxx = obphxx.Substring(0, 16);
        if (firmaxx != null && firmaxx.Length > 17) firmaxx = firmaxx.Substring(0, 17);
        if (trasa != null && trasa.Length > 10) trasa = trasa.Substring(0, 10);
        if (popis != null && popis.Length > 250) popis = popis.Substring(0, 250);
        if (referent != null && referent.Length > 30) referent = referent.Substring(0, 30);
        if (telefon != null && telefon.Length > 30) telefon = telefon.Substring(0, 30);
        if (xp != null && xp.Length > 6) xp = xp.Substring(0, 6);
        if (zam != null && zam.Length > 10) zam = zam.Substring(0, 10);
        if (kampan != null && kampan.Length > 16) kampan = kampan.Substring(0, 16);
        if (lead != null && lead.Length > 16) lead = lead.Substring(0, 16);
        if (sklad != null && sklad.Length > 3) sklad = sklad.Substring(0, 3);
        if (censkup != null && censkup.Length > 6) censkup = censkup.Substring(0, 6);
        // The 2000-character limit is counted in .NET chars, not bytes.
        if (text != null && text.Length > 2000) text = text.Substring(0, 2000);
        if (obchzast != null && obchzast.Length > 10) obchzast = obchzast.Substring(0, 10);
        if (delivery_company != null && delivery_company.Length > 60) delivery_company = delivery_company.Substring(0, 60);
        if (delivery_name != null && delivery_name.Length > 60) delivery_name = delivery_name.Substring(0, 60);
        if (delivery_firstname != null && delivery_firstname.Length > 60) delivery_firstname = delivery_firstname.Substring(0, 60);
        if (delivery_lastname != null && delivery_lastname.Length > 60) delivery_lastname = delivery_lastname.Substring(0, 60);
        if (delivery_addr1 != null && delivery_addr1.Length > 60) delivery_addr1 = delivery_addr1.Substring(0, 60);
        if (delivery_addr2 != null && delivery_addr2.Length > 60) delivery_addr2 = delivery_addr2.Substring(0, 60);
        if (delivery_post != null && delivery_post.Length > 8) delivery_post = delivery_post.Substring(0, 8);
        if (delivery_city != null && delivery_city.Length > 60) delivery_city = delivery_city.Substring(0, 60);
        if (delivery_country != null && delivery_country.Length > 2) delivery_country = delivery_country.Substring(0, 2);
        if (delivery_email != null && delivery_email.Length > 60) delivery_email = delivery_email.Substring(0, 60);
        if (delivery_phone != null && delivery_phone.Length > 60) delivery_phone = delivery_phone.Substring(0, 60);
    }
}
