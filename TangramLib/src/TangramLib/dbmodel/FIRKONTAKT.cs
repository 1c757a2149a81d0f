/*
 * Holds one record as public nullable fields and implements IDTO. Normalize cuts each string field
 * in place so that none is longer than its fixed limit. Nulls, shorter values and the int?, bool
 * and DateTime? fields are left unchanged. Assigning a field enforces nothing, so code that needs
 * values within these limits must call Normalize first.
 */
namespace TangramLib.dbmodel;

public class FIRKONTAKT : IDTO
{
    public string? xx;
    public int? xc;
    public string? firma;
    public string? pobocka;
    public string? meno;
    public string? priezvisko;
    public string? titul;
    public string? funkcia;
    public string? telefon;
    public string? mobil;
    public string? email;
    public bool f_sendfav;
    public bool f_sendskl;
    public bool f_sendobv;
    public bool f_sendobp;
    public bool f_sendsal;
    public bool f_eshop;
    public string? marketing;
    public string? extid;
    public string? poznamka;
    public bool active;
    public string? login;
    public string? psw;
    public string? xio;
    public string? xuo;
    public DateTime? xid;
    public DateTime? xud;

    /// <summary>
    /// A value over its limit is not rejected; it is cut to its first N characters, counted as
    /// UTF-16 chars. For example, a 35-character meno keeps its first 30. Running the method twice
    /// gives the same result, because a value that has been cut no longer exceeds its limit.
    /// </summary>
    public void Normalize()
    {
        if (xx != null && xx.Length > 8) xx = xx.Substring(0, 8);
        if (firma != null && firma.Length > 10) firma = firma.Substring(0, 10);
        if (pobocka != null && pobocka.Length > 6) pobocka = pobocka.Substring(0, 6);
        if (meno != null && meno.Length > 30) meno = meno.Substring(0, 30);
        if (priezvisko != null && priezvisko.Length > 30) priezvisko = priezvisko.Substring(0, 30);
        if (titul != null && titul.Length > 30) titul = titul.Substring(0, 30);
        if (funkcia != null && funkcia.Length > 16) funkcia = funkcia.Substring(0, 16);
        if (telefon != null && telefon.Length > 30) telefon = telefon.Substring(0, 30);
        if (mobil != null && mobil.Length > 30) mobil = mobil.Substring(0, 30);
        if (email != null && email.Length > 250) email = email.Substring(0, 250);
        if (marketing != null && marketing.Length > 20) marketing = marketing.Substring(0, 20);
        if (extid != null && extid.Length > 40) extid = extid.Substring(0, 40);
        if (poznamka != null && poznamka.Length > 250) poznamka = poznamka.Substring(0, 250);
        if (login != null && login.Length > 30) login = login.Substring(0, 30);
        if (psw != null && psw.Length > 60) psw = psw.Substring(0, 60);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
