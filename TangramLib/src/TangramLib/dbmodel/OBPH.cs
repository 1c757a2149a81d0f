/*
 * Holds one header-style record of a fixed-width table as public fields: audit data, document
 * number and dates, company and contact text, decimal values, eleven delivery-address fields and a
 * final export timestamp. The trailing comments give column widths, and Normalize enforces only
 * the C(n) text widths by keeping the leading characters of longer strings. The three bool fields
 * are not nullable, so they read false unless set. The long, int, decimal and date fields pass
 * through Normalize unchanged, so they must fit their N and D sizes before the record is written.
 */
namespace TangramLib.dbmodel;

public class OBPH : IDTO
{
    public string? xx;        // C(16)
    public int? xc;
    /// <summary>
    /// xio and xuo are 60 wide in this record, while the other records use 30.
    /// </summary>
    public string? xio;        // C(60)
    public DateTime? xid;        // T(8)
    public string? xuo;        // C(60)
    public DateTime? xud;        // T(8)
    public string? druhdok;        // C(6)
    /// <summary>
    /// long holds N(12) values, which can exceed int's range.
    /// </summary>
    public long? cdok;        // N(12)
    public string? extcis;        // C(20)
    public DateOnly? datum;        // D(8)
    public string? rsstav;        // C(1)
    /// <summary>
    /// vyba, vyradpt and vcelku are non-nullable bools that default to false.
    /// </summary>
    public bool vyba;
    public string? firma;        // C(10)
    public string? pobocka;        // C(6)
    public string? trasa;        // C(10)
    public string? firmaref;        // C(30)
    /// <summary>
    /// miesto is 60 wide here.
    /// </summary>
    public string? miesto;        // C(60)
    public DateOnly? d_termin;        // D(8)
    /// <summary>
    /// t_termin has an N(4) note but is an unbounded int?.
    /// </summary>
    public int? t_termin;        // N(4)
    public DateOnly? d_potvrd;        // D(8)
    public bool vyradpt;
    public bool vcelku;
    public string? popis;        // C(250)
    public string? referent;        // C(30)
    public string? telefon;        // C(30)
    public string? xp;        // C(6)
    public string? zam;        // C(10)
    public string? kampan;        // C(16)
    public string? lead;        // C(16)
    public string? sklad;        // C(3)
    public string? censkup;        // C(6)
    public decimal? kurz;        // N(16,6)
    public decimal? zl_f;        // N(16,6)
    public string? text;        // C(2000)
    public string? obchzast;        // C(10)
    public string? spedicia;        // C(10)
    public string? sp_uhrady;        // C(1)
    public string? vs_uhrady;        // C(30)
    public string? obwxx;        // C(16)
    public string? obcphxx;        // C(16)
    public string? delivery_company;        // C(60)
    public string? delivery_name;        // C(60)
    public string? delivery_firstname;        // C(60)
    public string? delivery_lastname;        // C(60)
    public string? delivery_addr1;        // C(60)
    public string? delivery_addr2;        // C(60)
    public string? delivery_post;        // C(8)
    public string? delivery_city;        // C(60)
    public string? delivery_country;        // C(2)
    public string? delivery_email;        // C(60)
    public string? delivery_phone;        // C(60)
    public string? edistav;        // C(1)
    public string? edipozn;        // C(250)
    /// <summary>
    /// lcexport is a timestamp that Normalize does not touch.
    /// </summary>
    public DateTime? lcexport;        // T(8)

    /// <summary>
    /// Each of the 40 text fields is tested on its own. Null fields stay null, and values within
    /// their width, including empty strings, are kept unchanged and unpadded. Example: a
    /// 65-character xio keeps its first 60 characters, and a 12-character delivery_post keeps its
    /// first 8. The statements are independent, so their order does not matter, and calling the
    /// method again changes nothing.
    /// </summary>
    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (xio != null && xio.Length > 60) xio = xio.Substring(0, 60);
        if (xuo != null && xuo.Length > 60) xuo = xuo.Substring(0, 60);
        if (druhdok != null && druhdok.Length > 6) druhdok = druhdok.Substring(0, 6);
        if (extcis != null && extcis.Length > 20) extcis = extcis.Substring(0, 20);
        if (rsstav != null && rsstav.Length > 1) rsstav = rsstav.Substring(0, 1);
        if (firma != null && firma.Length > 10) firma = firma.Substring(0, 10);
        if (pobocka != null && pobocka.Length > 6) pobocka = pobocka.Substring(0, 6);
        if (trasa != null && trasa.Length > 10) trasa = trasa.Substring(0, 10);
        if (firmaref != null && firmaref.Length > 30) firmaref = firmaref.Substring(0, 30);
        if (miesto != null && miesto.Length > 60) miesto = miesto.Substring(0, 60);
        if (popis != null && popis.Length > 250) popis = popis.Substring(0, 250);
        if (referent != null && referent.Length > 30) referent = referent.Substring(0, 30);
        if (telefon != null && telefon.Length > 30) telefon = telefon.Substring(0, 30);
        if (xp != null && xp.Length > 6) xp = xp.Substring(0, 6);
        if (zam != null && zam.Length > 10) zam = zam.Substring(0, 10);
        if (kampan != null && kampan.Length > 16) kampan = kampan.Substring(0, 16);
        if (lead != null && lead.Length > 16) lead = lead.Substring(0, 16);
        if (sklad != null && sklad.Length > 3) sklad = sklad.Substring(0, 3);
        if (censkup != null && censkup.Length > 6) censkup = censkup.Substring(0, 6);
        if (text != null && text.Length > 2000) text = text.Substring(0, 2000);
        if (obchzast != null && obchzast.Length > 10) obchzast = obchzast.Substring(0, 10);
        if (spedicia != null && spedicia.Length > 10) spedicia = spedicia.Substring(0, 10);
        if (sp_uhrady != null && sp_uhrady.Length > 1) sp_uhrady = sp_uhrady.Substring(0, 1);
        if (vs_uhrady != null && vs_uhrady.Length > 30) vs_uhrady = vs_uhrady.Substring(0, 30);
        if (obwxx != null && obwxx.Length > 16) obwxx = obwxx.Substring(0, 16);
        if (obcphxx != null && obcphxx.Length > 16) obcphxx = obcphxx.Substring(0, 16);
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
        if (edistav != null && edistav.Length > 1) edistav = edistav.Substring(0, 1);
        // edipozn is cut at 250 characters, and edistav, like rsstav and sp_uhrady, at 1.
        if (edipozn != null && edipozn.Length > 250) edipozn = edipozn.Substring(0, 250);
    }
}
