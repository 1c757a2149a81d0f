
namespace TangramLib.dbmodel;

/// <summary>
/// paymenttype
/// </summary>
public class C_FINPT : IDTO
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
        // xx keeps only 3 characters, fewer than the 6 most code lists here use, so a 5-character
        // code keeps its first 3.
        if (xx != null && xx.Length > 3) xx = xx[..3];
        if (nazov != null && nazov.Length > 40) nazov = nazov[..40];
        if (xio != null && xio.Length > 30) xio = xio[..30];
        if (xuo != null && xuo.Length > 30) xuo = xuo[..30];
    }
}
