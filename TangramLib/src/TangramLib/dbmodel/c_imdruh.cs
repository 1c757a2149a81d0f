
namespace TangramLib.dbmodel;

/// <summary>
/// Legacy číselník druhu voľného textu
/// </summary>
public class C_IMDRUH : IDTO
{
    public string xx; // not null
    public string nazov;
    public bool neaktivna; // not null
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
        // xx keeps 12 characters, so a 15-character code keeps its first 12. A null stays null.
        if (xx != null && xx.Length > 12) xx = xx[..12];
        if (nazov != null && nazov.Length > 40) nazov = nazov[..40];
        if (xio != null && xio.Length > 30) xio = xio[..30];
        if (xuo != null && xuo.Length > 30) xuo = xuo[..30];
    }
}
