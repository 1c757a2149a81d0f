
namespace TangramLib.dbmodel;

/// <summary>
/// Firemne aktivity - specificky priemyselny sektor (A01, A06, ...)
/// </summary>
public class C_FIRAKTIVITY : IDTO
{
    public string xx; // not null
    public string nazov;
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
        // xx keeps 6 characters, enough for codes like the A01 in the summary. A longer code keeps
        // its first 6.
        if (xx != null && xx.Length > 6) xx = xx[..6];
        if (nazov != null && nazov.Length > 40) nazov = nazov[..40];
        if (xio != null && xio.Length > 30) xio = xio[..30];
        if (xuo != null && xuo.Length > 30) xuo = xuo[..30];
    }
}
