/*
 * Holds a record as public nullable fields behind IDTO. Normalize caps each string field at a
 * fixed length by cutting off the tail, and leaves the int?, bool and DateTime? fields alone.
 */
namespace TangramLib.dbmodel;

public class FIROSOBY : IDTO
{
    public string? xx;
    public int? xc;
    public string? firma;
    public string? pobocka;
    public string? kod;
    public string? meno;
    public string? funkcia;
    public string? tel;
    public string? email;
    public bool f_sendfav;
    public bool f_sendskl;
    public bool f_sendobv;
    public bool f_sendobp;
    public bool f_sendsal;
    public string? poznamka;
    public string? xio;
    public string? xuo;
    public DateTime? xid;
    public DateTime? xud;

    /// <summary>
    /// Null strings are skipped by the null check. An empty string is never over a limit, so it
    /// passes through untouched.
    /// </summary>
    public void Normalize()
    {
        // Limits here differ from fields with the same names in FIRKONTAKT. Here xx is capped at
        // 16, so a 20-character xx keeps its first 16, and funkcia allows 30 characters.
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (firma != null && firma.Length > 10) firma = firma.Substring(0, 10);
        if (pobocka != null && pobocka.Length > 6) pobocka = pobocka.Substring(0, 6);
        if (kod != null && kod.Length > 6) kod = kod.Substring(0, 6);
        if (meno != null && meno.Length > 30) meno = meno.Substring(0, 30);
        if (funkcia != null && funkcia.Length > 30) funkcia = funkcia.Substring(0, 30);
        if (tel != null && tel.Length > 30) tel = tel.Substring(0, 30);
        if (email != null && email.Length > 250) email = email.Substring(0, 250);
        if (poznamka != null && poznamka.Length > 250) poznamka = poznamka.Substring(0, 250);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
