
namespace TangramLib.dbmodel;

/// <summary>
/// Kodova tabulka pre typy dokumentov (faktura, dodavka, montaz, penale, opravy...)
/// </summary>
public class C_DOKDRUH : IDTO
{
    public string xx; // not null
    public string nazov;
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

    /// <summary>
    /// Trims xx to 6 and nazov to 30 characters, shorter than the 40 most code lists here use. Null
    /// fields stay null.
    /// </summary>
    public void Normalize()
    {
        if (xx != null && xx.Length > 6) xx = xx[..6];
        if (nazov != null && nazov.Length > 30) nazov = nazov[..30];
        if (xio != null && xio.Length > 30) xio = xio[..30];
        if (xuo != null && xuo.Length > 30) xuo = xuo[..30];
    }
}
