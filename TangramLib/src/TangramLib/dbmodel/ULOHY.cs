using System;


using TangramLib.core;
using Oracle.ManagedDataAccess.Client;


#nullable enable


namespace TangramLib.dbmodel;

/// <summary>
/// Task record. zaciatok, termin, rozprac and splnene are neither ordered nor checked against each
/// other here, and trvanie is not derived from them.
/// </summary>
public class ULOHY : IDTO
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
    /// Predchadzajuca uloha
    /// </summary>

 public string? predxx;

    /// <summary>
    /// Typ úlohy.
    /// </summary>

 public string? druh;

    /// <summary>
    /// Stredisko úlohy.
    /// </summary>

 public string? str;

    /// <summary>
    /// Zákazka úlohy.
    /// </summary>

 public string? zak;

    /// <summary>
    /// Priorita.
    /// </summary>

 public string? priorita;

    /// <summary>
    /// Opis úlohy.
    /// </summary>

 public string? popis;

    /// <summary>
    /// Poznámky k vykonaniu úlohy.
    /// </summary>

 public string? riesenie;

    /// <summary>
    /// Organizačný útvar.
    /// </summary>

 public string? firma;

    /// <summary>
    /// Žiadateľ o vykonanie úlohy.
    /// </summary>

 public string? zadal;

    /// <summary>
    /// Zodpovedný za vykonanie.
    /// </summary>

 public string? zodpovedny;

    /// <summary>
    /// Dátum začatia.
    /// </summary>

 public DateOnly? zaciatok;

    /// <summary>
    /// Termín do kedy byť splnené.
    /// </summary>

 public DateOnly? termin;

    /// <summary>
    /// Dátum rozpracovania.
    /// </summary>

 public DateOnly? rozprac;

    /// <summary>
    /// Dátum splnenia, len dátum zaradenia do AR znamená neukončenú úlohu.
    /// </summary>

 public DateOnly? splnene;

    /// <summary>
    /// Doba trvania.
    /// </summary>

 public decimal? trvanie;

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

        // predxx uses the same 16-character limit as xx, so any xx fits whole in predxx.
        if (predxx != null && predxx.Length > 16)
        {
            predxx = predxx.Substring(0, 16);
        }

        // druh keeps up to 12 characters.
        if (druh != null && druh.Length > 12)
        {
            druh = druh.Substring(0, 12);
        }

        if (str != null && str.Length > 16)
        {
            str = str.Substring(0, 16);
        }

        if (zak != null && zak.Length > 16)
        {
            zak = zak.Substring(0, 16);
        }

        // priorita keeps only its first character.
        if (priorita != null && priorita.Length > 1)
        {
            priorita = priorita.Substring(0, 1);
        }

        // popis and riesenie allow 2000 characters each. A 2500-character text keeps its first
        // 2000.
        if (popis != null && popis.Length > 2000)
        {
            popis = popis.Substring(0, 2000);
        }

        if (riesenie != null && riesenie.Length > 2000)
        {
            riesenie = riesenie.Substring(0, 2000);
        }

        // firma, zadal and zodpovedny are all capped at 10 characters.
        if (firma != null && firma.Length > 10)
        {
            firma = firma.Substring(0, 10);
        }

        if (zadal != null && zadal.Length > 10)
        {
            zadal = zadal.Substring(0, 10);
        }

        if (zodpovedny != null && zodpovedny.Length > 10)
        {
            zodpovedny = zodpovedny.Substring(0, 10);
        }
    }
}
