#nullable enable


namespace TangramLib.dbmodel;

public partial class ECR_ZAK : IDTO
{
    /// <summary>
    /// XX(20) — NOT NULL
    /// </summary>
    public string xx = null!;

    /// <summary>
    /// 99999999
    /// </summary>
    public int? xc;

    /// <summary>
    /// XX(30)
    /// </summary>
    public string? xio;

    /// <summary>
    /// DATUM_CAS
    /// </summary>
    public DateTime? xid;

    /// <summary>
    /// XX(30)
    /// </summary>
    public string? xuo;

    /// <summary>
    /// DATUM_CAS
    /// </summary>
    public DateTime? xud;

    /// <summary>
    /// XX(6)
    /// </summary>
    public string? xp;

    /// <summary>
    /// XX(10)
    /// </summary>
    public string? firma;

    /// <summary>
    /// XX(6)
    /// </summary>
    public string? pobocka;

    /// <summary>
    /// XX(40) — NOT NULL
    /// </summary>
    public string nazov;

    /// <summary>
    /// XX(250)
    /// </summary>
    public string? adresa;

    /// <summary>
    /// 99.99
    /// </summary>
    public decimal? zlava;

    /// <summary>
    /// Y/N — NOT NULL
    /// </summary>
    public bool zrusit_zlavy;

    /// <summary>
    /// XX(30)
    /// </summary>
    public string? telefon;

    /// <summary>
    /// XX(60)
    /// </summary>
    public string? email;

    /// <summary>
    /// XX(250)
    /// </summary>
    public string? poznamka;

    /// <summary>
    /// XX(1)
    /// </summary>
    public string? talos_rezim;

    /// <summary>
    /// Y/N — NOT NULL
    /// </summary>
    public bool zaslat_ponuky;

    /// <summary>
    /// XX(30)
    /// </summary>
    public string? ulica;

    /// <summary>
    /// XX(30)
    /// </summary>
    public string? mesto;

    /// <summary>
    /// XX(8)
    /// </summary>
    public string? psc;

    /// <summary>
    /// XX(2)
    /// </summary>
    public string? stat;

    /// <summary>
    /// DATUM
    /// </summary>
    public DateOnly? datum_od;

    /// <summary>
    /// DATUM
    /// </summary>
    public DateOnly? datum_do;

    /// <summary>
    /// DATUM
    /// </summary>
    public DateOnly? narodeniny;

    /// <summary>
    /// Trims every text field to its column length. zlava, the Y/N flags and the dates pass through
    /// unchanged.
    /// </summary>
    public void Normalize()
    {
        // xx is NOT NULL and capped at 20 chars, matching zakaznik in ECR_DATA.
        if (xx != null && xx.Length > 20) xx = xx.Substring(0, 20);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
        if (xp != null && xp.Length > 6) xp = xp.Substring(0, 6);
        if (firma != null && firma.Length > 10) firma = firma.Substring(0, 10);
        if (pobocka != null && pobocka.Length > 6) pobocka = pobocka.Substring(0, 6);
        // nazov is NOT NULL, but a null nazov stays null, since this step only cuts length.
        if (nazov != null && nazov.Length > 40) nazov = nazov.Substring(0, 40);
        // adresa and poznamka allow 250 chars, the widest limits in this record.
        if (adresa != null && adresa.Length > 250) adresa = adresa.Substring(0, 250);
        if (telefon != null && telefon.Length > 30) telefon = telefon.Substring(0, 30);
        if (email != null && email.Length > 60) email = email.Substring(0, 60);
        if (poznamka != null && poznamka.Length > 250) poznamka = poznamka.Substring(0, 250);
        if (talos_rezim != null && talos_rezim.Length > 1) talos_rezim = talos_rezim.Substring(0, 1);
        if (ulica != null && ulica.Length > 30) ulica = ulica.Substring(0, 30);
        if (mesto != null && mesto.Length > 30) mesto = mesto.Substring(0, 30);
        // psc keeps 8 chars and stat keeps 2.
        if (psc != null && psc.Length > 8) psc = psc.Substring(0, 8);
        if (stat != null && stat.Length > 2) stat = stat.Substring(0, 2);
    }
}
