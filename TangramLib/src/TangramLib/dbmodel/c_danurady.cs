
namespace TangramLib.dbmodel;

/// <summary>
/// Daňové úrady
/// </summary>
public class C_DANURADY : IDTO
{
    /// <summary>
    /// pre sortovanie rrrr + U??
    /// </summary>
    public string xx; // not null
    public string nazov30;
    public string ulica;
    public string mesto;
    public string psc;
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
        // xx is cut to 7 characters, so anything past the seventh character is lost, and values
        // equal in their first 7 characters collide.
        if (xx != null && xx.Length > 7) xx = xx[..7];
        if (nazov30 != null && nazov30.Length > 30) nazov30 = nazov30[..30];
        if (ulica != null && ulica.Length > 30) ulica = ulica[..30];
        if (mesto != null && mesto.Length > 30) mesto = mesto[..30];
        // psc allows 8 characters, spaces included.
        if (psc != null && psc.Length > 8) psc = psc[..8];
        if (xio != null && xio.Length > 30) xio = xio[..30];
        if (xuo != null && xuo.Length > 30) xuo = xuo[..30];
    }
}
