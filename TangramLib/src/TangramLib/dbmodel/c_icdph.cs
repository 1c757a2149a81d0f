
/*
 * Holds a name, address, several dates and podla_paragrafu. Normalize cuts the key to 16
 * characters, the name to 80, street and town to 40, and podla_paragrafu and the audit strings to
 * 30.
 */
namespace TangramLib.dbmodel;

public class C_ICDPH : IDTO
{
    public string xx; // not null
    public string nazov;
    public string ulica;
    public string mesto;
    /// <summary>
    /// zaradenia od
    /// </summary>
    public DateOnly? d_zar;
    /// <summary>
    /// The dates are DateOnly? and Normalize never touches them, so a d_riziko_do earlier than
    /// d_riziko_od is kept as given.
    /// </summary>
    public DateOnly? d_vyr;
    public DateOnly? d_riziko_od;
    public DateOnly? d_riziko_do;
    public string podla_paragrafu;
    public DateOnly? fs_den_ds;
    public DateOnly? fs_den_rs;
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
        if (xx != null && xx.Length > 16) xx = xx[..16];
        if (nazov != null && nazov.Length > 80) nazov = nazov[..80];
        if (ulica != null && ulica.Length > 40) ulica = ulica[..40];
        if (mesto != null && mesto.Length > 40) mesto = mesto[..40];
        if (podla_paragrafu != null && podla_paragrafu.Length > 30) podla_paragrafu = podla_paragrafu[..30];
        if (xio != null && xio.Length > 30) xio = xio[..30];
        if (xuo != null && xuo.Length > 30) xuo = xuo[..30];
    }
}
