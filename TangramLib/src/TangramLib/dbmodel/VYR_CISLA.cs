using System;


using TangramLib.core;
using Oracle.ManagedDataAccess.Client;


#nullable enable


namespace TangramLib.dbmodel;

/// <summary>
/// Serial number record with a receipt block (p_) and an issue block (v_). Both blocks use the same
/// limits: 16 for the xx field, 60 for doklad and 60 for poznamka.
/// </summary>
public class VYR_CISLA : IDTO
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
    /// Kód položky. Položky kalkulácie majú kód markantný vzhľadom k položkám evidencie.
    /// </summary>

 public string? kod;

    /// <summary>
    /// Evidenčné číslo výrobku.
    /// </summary>

 public string? vyr_cislo;

 public string? p_xx;

 public string? p_doklad;

    /// <summary>
    /// Dátum zaručenia pri príjme.
    /// </summary>

 public DateOnly? p_zaruka_dat;

    /// <summary>
    /// Poznámka k bloku.
    /// </summary>

 public string? p_poznamka;

 public string? v_xx;

 public string? v_doklad;

    /// <summary>
    /// Dátum zaručenia pri výdaji.
    /// </summary>

 public DateOnly? v_zaruka_dat;

    /// <summary>
    /// Poznámka k bloku.
    /// </summary>

 public string? v_poznamka;

    /// <summary>
    /// Normalizes all properties of the class according to the database constraints.
    /// </summary>
    public void Normalize()
    {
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

        // kod keeps 20 characters, as in VAHYR and VK_NORMY.polozka.
        if (kod != null && kod.Length > 20)
        {
            kod = kod.Substring(0, 20);
        }

        // vyr_cislo keeps 40 characters. Two numbers that differ only after character 40 become
        // equal after the cut.
        if (vyr_cislo != null && vyr_cislo.Length > 40)
        {
            vyr_cislo = vyr_cislo.Substring(0, 40);
        }

        if (p_xx != null && p_xx.Length > 16)
        {
            p_xx = p_xx.Substring(0, 16);
        }

        if (p_doklad != null && p_doklad.Length > 60)
        {
            p_doklad = p_doklad.Substring(0, 60);
        }

        if (p_poznamka != null && p_poznamka.Length > 60)
        {
            p_poznamka = p_poznamka.Substring(0, 60);
        }

        if (v_xx != null && v_xx.Length > 16)
        {
            v_xx = v_xx.Substring(0, 16);
        }

        if (v_doklad != null && v_doklad.Length > 60)
        {
            v_doklad = v_doklad.Substring(0, 60);
        }

        if (v_poznamka != null && v_poznamka.Length > 60)
        {
            v_poznamka = v_poznamka.Substring(0, 60);
        }
    }
}
