
/*
 * Holds one record with a six-character key, a 40-character name, eight account strings, two bool
 * flags and audit fields. Normalize trims each string that is too long to its fixed width and
 * leaves null values, shorter values and the non-string fields as they are.
 */
namespace TangramLib.dbmodel;

/// <summary>
/// Strediska k puctovacim predpisom
/// </summary>
public class C_FROZUCTP : IDTO
{
    public string xx; // not null
    public string nazov;
    public string ucbez;
    public string uczao;
    public string uczam;
    public string ucks;
    public string uckz;
    public string ucroz;
    public string ucon;
    public string ucuhr;
    /// <summary>
    /// A plain bool, so a record built without a value reads false rather than null.
    /// </summary>
    public bool f_minus; // not null
    /// <summary>
    /// true=neaktivna
    /// </summary>
    public bool neaktivna; // not null
    /// <summary>
    /// pracovna_verzia
    /// </summary>
    public int? xc;
    /// <summary>
    /// id_zaznamu="n/k"
    /// </summary>
    public string xio;
    public DateTime? xid;
    public string xuo;
    public DateTime? xud;

    public void Normalize()
    {
        // The range keeps the first six characters, so a seven-character key loses its last one
        // and a null key stays null.
        if (xx != null && xx.Length > 6) xx = xx[..6];
        if (nazov != null && nazov.Length > 40) nazov = nazov[..40];
        if (ucbez != null && ucbez.Length > 12) ucbez = ucbez[..12];
        if (uczao != null && uczao.Length > 12) uczao = uczao[..12];
        if (uczam != null && uczam.Length > 12) uczam = uczam[..12];
        if (ucks != null && ucks.Length > 12) ucks = ucks[..12];
        if (uckz != null && uckz.Length > 12) uckz = uckz[..12];
        if (ucroz != null && ucroz.Length > 12) ucroz = ucroz[..12];
        if (ucon != null && ucon.Length > 12) ucon = ucon[..12];
        if (ucuhr != null && ucuhr.Length > 12) ucuhr = ucuhr[..12];
        if (xio != null && xio.Length > 30) xio = xio[..30];
        if (xuo != null && xuo.Length > 30) xuo = xuo[..30];
    }
}
