using System;


using TangramLib.core;
using Oracle.ManagedDataAccess.Client;


#nullable enable


namespace TangramLib.dbmodel;

/// <summary>
/// Row record whose text fields shared with UCTR carry the same limits, except xh. xh is capped at
/// 6 characters here and at 16 in UCTR.
/// </summary>
public class UCTSABLR : IDTO
    {
 public string? xx;

 public string? xh;

 public int? xn;

 public int? blok;

    /// <summary>
    /// Popis k účtovnému zápisu.
    /// </summary>

 public string? popis;

 public string? md;

    /// <summary>
    /// Suma v mene firmy.
    /// </summary>

 public decimal? suma;

    /// <summary>
    /// Účet daného zápisu
    /// </summary>

 public string? ucet;

    /// <summary>
    /// Strediská zápisu.
    /// </summary>

 public string? str;

    /// <summary>
    /// Zákazky zápisu.
    /// </summary>

 public string? zak;

    /// <summary>
    /// Kalkulačné položky zápisu.
    /// </summary>

 public string? kp;

    /// <summary>
    /// Firma, pre ktorú je účt.zápis platný.
    /// </summary>

 public string? firma;

    /// <summary>
    /// Pobočka, pre ktorú je účt.zápis platný.
    /// </summary>

 public string? pobocka;

    /// <summary>
    /// Variabilný symbol platby.
    /// </summary>

 public string? vs;

    /// <summary>
    /// Špecifický symbol platby.
    /// </summary>

 public string? ss;

    /// <summary>
    /// Mena zápisu.
    /// S3-Currencies
    /// </summary>

 public string? mena;

    /// <summary>
    /// Suma v cudzej mene.
    /// </summary>

 public decimal? sumacm;

    /// <summary>
    /// Papier/účet banky pre výpis.
    /// </summary>

 public string? bankucet;

    /// <summary>
    /// Typ DPH zápisu (tuzemské,EÚ,mimoEÚ a pod.).
    /// </summary>

 public string? dphtyp;

 /// <summary>
 /// dphzaklad, suma and sumacm are decimals and are neither rounded nor checked by Normalize.
 /// </summary>
 public decimal? dphzaklad;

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
    /// Normalizes all properties of the class according to the database constraints.
    /// </summary>
    public void Normalize()
    {
        if (xx != null && xx.Length > 16)
        {
            xx = xx.Substring(0, 16);
        }

        // Same 6-character cap as UCTSABLH.xx. If one changes, change the other, or values copied
        // between them are cut.
        if (xh != null && xh.Length > 6)
        {
            xh = xh.Substring(0, 6);
        }

        if (popis != null && popis.Length > 60)
        {
            popis = popis.Substring(0, 60);
        }

        // md keeps only its first character, as in UCTR.
        if (md != null && md.Length > 1)
        {
            md = md.Substring(0, 1);
        }

        if (ucet != null && ucet.Length > 12)
        {
            ucet = ucet.Substring(0, 12);
        }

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

        if (firma != null && firma.Length > 10)
        {
            firma = firma.Substring(0, 10);
        }

        if (pobocka != null && pobocka.Length > 6)
        {
            pobocka = pobocka.Substring(0, 6);
        }

        if (vs != null && vs.Length > 30)
        {
            vs = vs.Substring(0, 30);
        }

        if (ss != null && ss.Length > 10)
        {
            ss = ss.Substring(0, 10);
        }

        if (mena != null && mena.Length > 3)
        {
            mena = mena.Substring(0, 3);
        }

        if (bankucet != null && bankucet.Length > 34)
        {
            bankucet = bankucet.Substring(0, 34);
        }

        if (dphtyp != null && dphtyp.Length > 6)
        {
            dphtyp = dphtyp.Substring(0, 6);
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
