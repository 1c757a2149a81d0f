using System;


using TangramLib.core;
using Oracle.ManagedDataAccess.Client;


#nullable enable


namespace TangramLib.dbmodel;

/// <summary>
/// Row record of a scale. xh is cut to 3 characters, matching VAHYH.xx.
/// </summary>
public class VAHYR : IDTO
    {
 public string? xx;

 public string? xh;

 public int? xn;

 public int? xc;

 public string? kod;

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
        if (xx != null && xx.Length > 16)
        {
            xx = xx.Substring(0, 16);
        }

        if (xh != null && xh.Length > 3)
        {
            xh = xh.Substring(0, 3);
        }

        // kod keeps up to 20 characters, the same limit as VYR_CISLA.kod and VK_NORMY.polozka.
        if (kod != null && kod.Length > 20)
        {
            kod = kod.Substring(0, 20);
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
