
namespace TangramLib.dbmodel;

/// <summary>
/// Riadky servisného zákazkového listu
/// </summary>
public class AS_ZAKR : IDTO
{
    /// <summary>
    /// po.kl. n/k HS - fin.účtovný doklad
    /// </summary>
    public string xx; // not null
    /// <summary>
    /// po.kl. n/k HS - servisný montáž.list
    /// </summary>
    public string xh; // not null
    /// <summary>
    /// po.kl. sekv.č. v sérii
    /// </summary>
    public int? xn; // not null
    /// <summary>
    /// n/k napr. objednávky, MČT...
    /// </summary>
    public string kod;
    /// <summary>
    /// zodpovedný pracovník
    /// </summary>
    public string technik;
    /// <summary>
    /// počet MĆ (koeficient platby)
    /// </summary>
    public decimal? mn;
    /// <summary>
    /// dátum výkonu
    /// </summary>
    public DateOnly? datum;
    /// <summary>
    /// text položky
    /// </summary>
    public string popis;
    /// <summary>
    /// cena MĆ (jednotkova cena, netto)
    /// </summary>
    public decimal? cm_cenn;
    /// <summary>
    /// cena MĆ bez DPH (sadzba * cm_cenn)
    /// </summary>
    public decimal? cm_bdph;
    /// <summary>
    /// cena MĆ sDPH (gros)
    /// </summary>
    public decimal? cm_sdph;
    /// <summary>
    /// sadzba pre riadok
    /// </summary>
    public decimal? sadzba_dph;
    /// <summary>
    /// typ zľavy (percenta, pevna)
    /// </summary>
    public string zl_typ;
    /// <summary>
    /// hodnota zľavy
    /// </summary>
    public decimal? zl_t;
    public decimal? zlava;
    public int? xc;
    /// <summary>
    /// kat. pre rozlíšenie kód na cenk, dodprac, cenoR
    /// </summary>
    public string kategoria;
    /// <summary>
    /// id_zaznamu="n/k"
    /// </summary>
    public string xio;
    public DateTime? xid;
    public string xuo;
    public DateTime? xud;

    /// <summary>
    /// Trims the line's text fields to column length. The quantity, price, rate and discount
    /// decimals and the date are not touched here.
    /// </summary>
    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx[..16];
        // xh is cut to 16 characters like xx, and each is cut on its own, so a longer value on
        // either side loses its tail without error.
        if (xh != null && xh.Length > 16) xh = xh[..16];
        // kod allows 20 characters, so a 25-character code keeps its first 20.
        if (kod != null && kod.Length > 20) kod = kod[..20];
        if (technik != null && technik.Length > 8) technik = technik[..8];
        if (popis != null && popis.Length > 60) popis = popis[..60];
        // zl_typ keeps only its first character, so a 7-character word keeps just its initial
        // letter.
        if (zl_typ != null && zl_typ.Length > 1) zl_typ = zl_typ[..1];
        if (kategoria != null && kategoria.Length > 1) kategoria = kategoria[..1];
        if (xio != null && xio.Length > 30) xio = xio[..30];
        if (xuo != null && xuo.Length > 30) xuo = xuo[..30];
    }
}
