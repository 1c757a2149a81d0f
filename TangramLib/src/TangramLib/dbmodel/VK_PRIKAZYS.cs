using System;


using TangramLib.core;
using Oracle.ManagedDataAccess.Client;


#nullable enable


namespace TangramLib.dbmodel;

/// <summary>
/// Order sub-row record. prikazxx keeps 16 characters, the same as xx and xh.
/// </summary>
public class VK_PRIKAZYS : IDTO
    {
 public string? xx;

 public string? xh;

 public string? prikazxx;

 public int? xc;

 public int? xn;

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
    /// Množstvo, ktoré bude finálne vyrobené.
    /// </summary>

 public decimal? mn;

    /// <summary>
    /// Definície zmeti.
    /// </summary>

 public string? zam;

 public string? miesto;

 public string? sarza;

 /// <summary>
 /// d_spotreba and d_vyroba are not compared here.
 /// </summary>
 public DateOnly? d_spotreba;

 public DateOnly? d_vyroba;

 public string? sscc;

    /// <summary>
    /// Ak u položky je zaškrtnutý ak je nepovinná, ak nemá v plne vlastnosti na D, v tom prípade užívateľ zadáva
    /// </summary>

 public string? poznamka;

    /// <summary>
    /// Normalizes all properties of the class according to the database constraints.
    /// </summary>
    public void Normalize()
    {
        if (xx != null && xx.Length > 16)
        {
            xx = xx.Substring(0, 16);
        }

        if (xh != null && xh.Length > 16)
        {
            xh = xh.Substring(0, 16);
        }

        if (prikazxx != null && prikazxx.Length > 16)
        {
            prikazxx = prikazxx.Substring(0, 16);
        }

        if (xio != null && xio.Length > 30)
        {
            xio = xio.Substring(0, 30);
        }

        if (xuo != null && xuo.Length > 30)
        {
            xuo = xuo.Substring(0, 30);
        }

        // zam keeps 10 characters.
        if (zam != null && zam.Length > 10)
        {
            zam = zam.Substring(0, 10);
        }

        if (miesto != null && miesto.Length > 16)
        {
            miesto = miesto.Substring(0, 16);
        }

        // sarza keeps 20 characters.
        if (sarza != null && sarza.Length > 20)
        {
            sarza = sarza.Substring(0, 20);
        }

        // sscc keeps 18 characters. An 18-digit code is stored whole, and a longer value loses its
        // tail.
        if (sscc != null && sscc.Length > 18)
        {
            sscc = sscc.Substring(0, 18);
        }

        if (poznamka != null && poznamka.Length > 60)
        {
            poznamka = poznamka.Substring(0, 60);
        }
    }
}
