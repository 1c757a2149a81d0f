using System;


using TangramLib.core;
using Oracle.ManagedDataAccess.Client;


#nullable enable


namespace TangramLib.dbmodel;

/// <summary>
/// Period lock record. zamok_od and zamok_do are not ordered here, so a lock whose start is after
/// its end passes unchanged.
/// </summary>
public class ZAMKY : IDTO
    {
 public string? xx;

 public int? xc;

    /// <summary>
    /// Zamok do.
    /// </summary>

 public DateOnly? zamok_do;

    /// <summary>
    /// Zamok od.
    /// </summary>

 public DateOnly? zamok_od;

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
    /// Normalizes all properties of the class according to the database constraints.
    /// </summary>
    public void Normalize()
    {
        // xx keeps three characters.
        if (xx != null && xx.Length > 3)
        {
            xx = xx.Substring(0, 3);
        }

        if (xio != null && xio.Length > 30)
        {
            xio = xio.Substring(0, 30);
        }

        if (xuo != null && xuo.Length > 30)
        {
            xuo = xuo.Substring(0, 30);
        }
    }
}
