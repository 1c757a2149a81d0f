using System;


using TangramLib.core;
using Oracle.ManagedDataAccess.Client;


#nullable enable


namespace TangramLib.dbmodel;

/// <summary>
/// Order header record. mn, odpad and reznaklady are decimals stored unchanged, and nothing here
/// applies odpad to mn.
/// </summary>
public class VK_PRIKAZYH : IDTO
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
    /// Typ výrobného dokladu, obj-Výrobný objekt, obj-pod-Výrobný podobjekt, diel-Výrobný diel, kom-Komponent, kon-Konštrukčný prvok
    /// </summary>

 public string? druhdok;

 public int? cdok;

 public DateOnly? datum;

 public string? norma;

 public string? nahrada;

    /// <summary>
    /// Množstvo, ktoré bude finálne vyrobené.
    /// </summary>

 public decimal? mn;

 public decimal? odpad;

    /// <summary>
    /// Prvotný výchozí sklad
    /// </summary>

 public string? skladv;

    /// <summary>
    /// Prvotný prijímací sklad
    /// </summary>

 public string? skladp;

    /// <summary>
    /// Prvotný odpadový sklad
    /// </summary>

 public string? sklado;

    /// <summary>
    /// Prvotné stredisko
    /// </summary>

 public string? str;

    /// <summary>
    /// Prvotná zákazka
    /// </summary>

 public string? zak;

    /// <summary>
    /// Prvotná kalkulačná položka
    /// </summary>

 public string? kp;

 public string? popis;

    /// <summary>
    /// Referencia na sklxx vstupu pokiaľ existuje.
    /// </summary>

 public string? sklxx;

    /// <summary>
    /// Referencia na plánovaný objekt pokiaľ existuje.
    /// </summary>

 public string? planxx;

    /// <summary>
    /// Status rozpadu.
    /// N-Nerozpadový, B0-Nasklad bez cien, B-Nasklad s cenou 0, M-Materiálová veličina chýba, S-Spracovaný
    /// </summary>

 public string? rsstav;

 public decimal? reznaklady;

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

        // druhdok keeps 7 characters (obj-pod).
        if (druhdok != null && druhdok.Length > 7)
        {
            druhdok = druhdok.Substring(0, 7);
        }

        if (norma != null && norma.Length > 20)
        {
            norma = norma.Substring(0, 20);
        }

        if (nahrada != null && nahrada.Length > 20)
        {
            nahrada = nahrada.Substring(0, 20);
        }

        // The three sklad fields keep three characters each.
        if (skladv != null && skladv.Length > 3)
        {
            skladv = skladv.Substring(0, 3);
        }

        if (skladp != null && skladp.Length > 3)
        {
            skladp = skladp.Substring(0, 3);
        }

        if (sklado != null && sklado.Length > 3)
        {
            sklado = sklado.Substring(0, 3);
        }

        // str, zak and kp keep 16 characters, the same limits as in UCTR and VK_PLAN.
        if (str != null && str.Length > 16)
        {
            str = str.Substring(0, 16);
        }

        if (zak != null && zak.Length > 16)
        {
            zak = zak.Substring(0, 16);
        }

        if (kp != null && kp.Length > 16)
        {
            kp = kp.Substring(0, 16);
        }

        if (popis != null && popis.Length > 60)
        {
            popis = popis.Substring(0, 60);
        }

        // sklxx and planxx each keep 16 characters. For planxx this is the same cap as VK_PLAN.xx,
        // so a reference fits whole.
        if (sklxx != null && sklxx.Length > 16)
        {
            sklxx = sklxx.Substring(0, 16);
        }

        if (planxx != null && planxx.Length > 16)
        {
            planxx = planxx.Substring(0, 16);
        }

        // rsstav keeps two characters (B0).
        if (rsstav != null && rsstav.Length > 2)
        {
            rsstav = rsstav.Substring(0, 2);
        }
    }
}
