
namespace TangramLib.dbmodel;

/// <summary>
/// Tabulka bankovych adries
/// </summary>
public class C_FINBANK : IDTO
{
    public string xx; // not null
    public string nazov;
    public string statkod;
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
        // xx allows 11 characters, the same as bankswift in C_FIN, so a 14-character value keeps
        // its first 11.
        if (xx != null && xx.Length > 11) xx = xx[..11];
        if (nazov != null && nazov.Length > 80) nazov = nazov[..80];
        // statkod keeps 6 characters.
        if (statkod != null && statkod.Length > 6) statkod = statkod[..6];
        if (xio != null && xio.Length > 30) xio = xio[..30];
        if (xuo != null && xuo.Length > 30) xuo = xuo[..30];
    }
}
