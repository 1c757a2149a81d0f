using System;


using TangramLib.core;
using Oracle.ManagedDataAccess.Client;


#nullable enable


namespace TangramLib.dbmodel;

/// <summary>
/// Header record with a 6-character xx. UCTSABLR caps its xh at the same 6 characters.
/// </summary>
public class UCTSABLH : IDTO
    {
 public string? xx;

 public int? xc;

    /// <summary>
    /// Kto zaúčtoval daný doklad
    /// </summary>

 public string? xio;

    /// <summary>
    /// Kedy bol doklad zaúčtovaný
    /// </summary>

 public DateTime? xid;

    /// <summary>
    /// Kto zmenil daný doklad
    /// </summary>

 public string? xuo;

    /// <summary>
    /// Kedy bola daná zmena vykonaná
    /// </summary>

 public DateTime? xud;

    /// <summary>
    /// Názov príslušného zápisu šablóny.
    /// </summary>

 public string? nazov;

    /// <summary>
    /// Indikuje že zápis nie je aktívny.
    /// </summary>

 public bool neaktivna;

    /// <summary>
    /// Normalizes all properties of the class according to the database constraints.
    /// </summary>
    public void Normalize()
    {
        if (xx != null && xx.Length > 6)
        {
            xx = xx.Substring(0, 6);
        }

        if (xio != null && xio.Length > 30)
        {
            xio = xio.Substring(0, 30);
        }

        if (xuo != null && xuo.Length > 30)
        {
            xuo = xuo.Substring(0, 30);
        }

        // nazov above 40 characters is cut, so 45 characters become 40. neaktivna is a bool, so it
        // is never null and is false until set.
        if (nazov != null && nazov.Length > 40)
        {
            nazov = nazov.Substring(0, 40);
        }
    }
}
