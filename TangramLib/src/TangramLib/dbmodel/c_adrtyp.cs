
/*
 * Holds a key, a name, an inactive flag and audit data; Normalize cuts the key to 6 characters,
 * the name to 40 and the two audit strings to 30.
 */
namespace TangramLib.dbmodel;

public class C_ADRTYP : IDTO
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
        if (xx != null && xx.Length > 6) xx = xx[..6];
        if (nazov != null && nazov.Length > 40) nazov = nazov[..40];
        if (xio != null && xio.Length > 30) xio = xio[..30];
        if (xuo != null && xuo.Length > 30) xuo = xuo[..30];
    }
}
