using System;


using TangramLib.core;
using Oracle.ManagedDataAccess.Client;


#nullable enable


namespace TangramLib.dbmodel;

/// <summary>
/// Value row of a statement. Only the text fields are cut. hodnota1, hodnota2, tisice1 and tisice2
/// are stored as given, and nothing here rounds one into the other.
/// </summary>
public class UCTVYKR : IDTO
    {
 public string? xh;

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

 public int? xn;

 public string? cr;

 public string? prefix;

    /// <summary>
    /// Názov hodnoty v rámci výkazu.
    /// </summary>

 public string? nazov;

    /// <summary>
    /// Hodnota1.
    /// </summary>

 public decimal? hodnota1;

    /// <summary>
    /// Hodnota2.
    /// </summary>

 public decimal? hodnota2;

    /// <summary>
    /// Tisice1.
    /// </summary>

 public long? tisice1;

    /// <summary>
    /// Tisice2.
    /// </summary>

 public long? tisice2;

    /// <summary>
    /// Normalizes all properties of the class according to the database constraints.
    /// </summary>
    public void Normalize()
    {
        if (xh != null && xh.Length > 16)
        {
            xh = xh.Substring(0, 16);
        }

        if (xx != null && xx.Length > 16)
        {
            xx = xx.Substring(0, 16);
        }

        if (xio != null && xio.Length > 30)
        {
            xio = xio.Substring(0, 30);
        }

        if (xuo != null && xuo.Length > 30)
        {
            xuo = xuo.Substring(0, 30);
        }

        // cr keeps at most 3 characters and prefix keeps 10.
        if (cr != null && cr.Length > 3)
        {
            cr = cr.Substring(0, 3);
        }

        if (prefix != null && prefix.Length > 10)
        {
            prefix = prefix.Substring(0, 10);
        }

        // nazov allows 120 characters, twice the 60 used for descriptions elsewhere. A
        // 130-character name loses its last 10.
        if (nazov != null && nazov.Length > 120)
        {
            nazov = nazov.Substring(0, 120);
        }
    }
}
