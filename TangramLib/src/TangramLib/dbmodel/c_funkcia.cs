
namespace TangramLib.dbmodel;

/// <summary>
/// Legacy Kodova tabulka pre funkcie zamestnancov (Financny riaditel, Vedúci predaja)
/// </summary>
public class C_FUNKCIA : IDTO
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

    public void Normalize()
    {
        // xx keeps 16 characters here, more than the 6 most code lists use, so a 20-character code
        // keeps its first 16.
        if (xx != null && xx.Length > 16) xx = xx[..16];
        if (nazov != null && nazov.Length > 40) nazov = nazov[..40];
        if (xio != null && xio.Length > 30) xio = xio[..30];
        if (xuo != null && xuo.Length > 30) xuo = xuo[..30];
    }
}
