
namespace TangramLib.dbmodel;

/// <summary>
/// Servisný zákazkový list
/// </summary>
public class AS_ZAKH : IDTO
{
    /// <summary>
    /// primárny kľúč (16)
    /// </summary>
    public string xx; // not null
    public string druhdok;
    /// <summary>
    /// poradové číslo dokladu v rámci ZL
    /// </summary>
    public int? cdok;
    /// <summary>
    /// kategória dokladu
    /// </summary>
    public string kategoria;
    /// <summary>
    /// povinný popis
    /// </summary>
    public string popis;
    /// <summary>
    /// výrobné číslo stroja/VIN
    /// </summary>
    public string auto;
    /// <summary>
    /// n/k pracoviska
    /// </summary>
    public string firma;
    /// <summary>
    /// platba za prácu
    /// </summary>
    public decimal? zl_f;
    /// <summary>
    /// zodpovedný pracovník
    /// </summary>
    public string technik;
    /// <summary>
    /// stav tachometra v km
    /// </summary>
    public int? stavkm;
    /// <summary>
    /// dátum výkonu prvý deň
    /// </summary>
    public DateOnly? datum;
    public DateOnly? termin;
    /// <summary>
    /// dátum výkonu posl.deň
    /// </summary>
    public DateOnly? koniec;
    /// <summary>
    /// n/k súvisieceho záznamu (gar. list)
    /// </summary>
    public string skxx;
    /// <summary>
    /// interná poznámka
    /// </summary>
    public string poznamka;
    /// <summary>
    /// c. skupiny odberateľa (pre SKUP a REZ)
    /// </summary>
    public string censkup;
    /// <summary>
    /// odb. skupiny odberateľa (pre SKUP a REZ)
    /// </summary>
    public string odbskup;
    /// <summary>
    /// pracovna_verzia
    /// </summary>
    public int? xc;
    /// <summary>
    /// id_zaznamu="n/k"
    /// </summary>
    public string xio;
    public string xuo;
    public DateTime? xid;
    public DateTime? xud;

    /// <summary>
    /// Cuts each non-null text field to its column length before saving. Null stays null, and a
    /// value at or under the limit is kept. Numbers, dates and flags pass through unchanged.
    /// </summary>
    public void Normalize()
    {
        // The cut is silent: a 20-character xx keeps only its first 16 characters, so two values
        // that share those 16 become equal.
        if (xx != null && xx.Length > 16) xx = xx[..16];
        if (druhdok != null && druhdok.Length > 6) druhdok = druhdok[..6];
        // kategoria keeps one character, so "AB" becomes "A".
        if (kategoria != null && kategoria.Length > 1) kategoria = kategoria[..1];
        if (popis != null && popis.Length > 60) popis = popis[..60];
        if (auto != null && auto.Length > 20) auto = auto[..20];
        if (firma != null && firma.Length > 10) firma = firma[..10];
        if (technik != null && technik.Length > 8) technik = technik[..8];
        if (skxx != null && skxx.Length > 16) skxx = skxx[..16];
        // This is the longest limit here: a 2500-character poznamka keeps its first 2000
        // characters.
        if (poznamka != null && poznamka.Length > 2000) poznamka = poznamka[..2000];
        if (censkup != null && censkup.Length > 6) censkup = censkup[..6];
        if (odbskup != null && odbskup.Length > 6) odbskup = odbskup[..6];
        if (xio != null && xio.Length > 30) xio = xio[..30];
        if (xuo != null && xuo.Length > 30) xuo = xuo[..30];
    }
}
