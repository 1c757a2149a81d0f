using System;


using TangramLib.core;
using Oracle.ManagedDataAccess.Client;


#nullable enable


namespace TangramLib.dbmodel;

/// <summary>
/// Scale record. neaktivna is a bool and is false unless set.
/// </summary>
public class VAHYH : IDTO
    {
 public string? xx;

 public int? xc;

    /// <summary>
    /// Typ váhy.
    /// </summary>

 public string? typ;

    /// <summary>
    /// Názov váhy.
    /// </summary>

 public string? nazov;

    /// <summary>
    /// Pripojenie váhy.
    /// </summary>

 public string? pripojenie;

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
    /// Použitý cenník.
    /// </summary>

 public string? cennik;

    /// <summary>
    /// Filter skladových dokladov.
    /// </summary>

 public string? filter;

    /// <summary>
    /// Ak je vaha neaktivna.
    /// </summary>

 public bool neaktivna;

    /// <summary>
    /// Normalizes all properties of the class according to the database constraints.
    /// </summary>
    public void Normalize()
    {
        // xx keeps 3 characters, the same cap VAHYR applies to its xh.
        if (xx != null && xx.Length > 3)
        {
            xx = xx.Substring(0, 3);
        }

        if (typ != null && typ.Length > 1)
        {
            typ = typ.Substring(0, 1);
        }

        if (nazov != null && nazov.Length > 40)
        {
            nazov = nazov.Substring(0, 40);
        }

        // pripojenie and filter allow 60 characters each. typ and cennik keep one character.
        if (pripojenie != null && pripojenie.Length > 60)
        {
            pripojenie = pripojenie.Substring(0, 60);
        }

        if (xio != null && xio.Length > 30)
        {
            xio = xio.Substring(0, 30);
        }

        if (xuo != null && xuo.Length > 30)
        {
            xuo = xuo.Substring(0, 30);
        }

        if (cennik != null && cennik.Length > 1)
        {
            cennik = cennik.Substring(0, 1);
        }

        if (filter != null && filter.Length > 60)
        {
            filter = filter.Substring(0, 60);
        }
    }
}
