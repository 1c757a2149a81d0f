using System;


using TangramLib.core;
using Oracle.ManagedDataAccess.Client;


#nullable enable


namespace TangramLib.dbmodel;

/// <summary>
/// Version record. verzia is a decimal and is not checked. Only projekt (60) and xo (30) are cut.
/// </summary>
public class VERZIE : IDTO
    {
 public string? projekt;

 public decimal? verzia;

    /// <summary>
    /// Kto zadal daný doklad
    /// </summary>

 public string? xo;

    /// <summary>
    /// Kedy bol doklad zadany
    /// </summary>

 public DateTime? xd;

    /// <summary>
    /// Normalizes all properties of the class according to the database constraints.
    /// </summary>
    public void Normalize()
    {
        if (projekt != null && projekt.Length > 60)
        {
            projekt = projekt.Substring(0, 60);
        }

        if (xo != null && xo.Length > 30)
        {
            xo = xo.Substring(0, 30);
        }
    }
}
