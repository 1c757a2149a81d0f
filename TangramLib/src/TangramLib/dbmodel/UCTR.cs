using System;


using TangramLib.core;
using Oracle.ManagedDataAccess.Client;


#nullable enable


namespace TangramLib.dbmodel;

/// <summary>
/// Record of one accounting entry. Normalize cuts only string fields. Decimals, dates, ints and the
/// bool f_dph68 are passed through unchanged, so their precision and range must be right before the
/// row is written.
/// </summary>
public class UCTR : IDTO
    {
 public string? xx;

 public int? xc;

 public string? xh;

 public int? xn;

 public int? blok;

 public DateOnly? datum;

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

 public string? flg_sal;

 public string? flg_nosal;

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
    /// Konštantný symbol platby.
    /// </summary>

 public string? ks;

    /// <summary>
    /// Splatnosť pohľadávky/záväzku.
    /// </summary>

 public DateOnly? splatnost;

    /// <summary>
    /// Papier/účet banky pre výpis.
    /// </summary>

 public string? bankucet;

    /// <summary>
    /// Spôsob úhrady faktúry.
    /// </summary>

 public string? sp_uhrady;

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
 /// kurz is not checked by Normalize, and nothing here ties it to suma and sumacm. Callers keep the
 /// three consistent.
 /// </summary>
 public decimal? kurz;

    /// <summary>
    /// Typ DPH zápisu (tuzemské,EÚ,mimoEÚ a pod.).
    /// </summary>

 public string? dphtyp;

 public decimal? dphzaklad;

 public DateOnly? dphdatum;

 public decimal? danorig;

 public int? percnd;

 public string? icdph;

 public string? kvoddiel;

 public string? kvorigdok;

 public decimal? kvsuma;

 public DateOnly? kvdatum;

 public DateOnly? kvorigdat;

 public string? kvtd;

 public string? origmodul;

 public string? origdoklad;

 public string? origxx;

 public string? flg_err;

 public string? invcis;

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

 public bool f_dph68;

 public decimal? stavcm;

    /// <summary>
    /// Normalizes all properties of the class according to the database constraints.
    /// </summary>
    public void Normalize()
    {
        // Each cap applies only when the text is strictly longer than the limit. A value of
        // exactly the limit, an empty string or null is left as it is. Example: a 20-character xx
        // keeps its first 16 characters.
        if (xx != null && xx.Length > 16)
        {
            xx = xx.Substring(0, 16);
        }

        if (xh != null && xh.Length > 16)
        {
            xh = xh.Substring(0, 16);
        }

        // Lengths count UTF-16 code units, so a cut can split a surrogate pair at the boundary. A
        // 75-character popis becomes its first 60.
        if (popis != null && popis.Length > 60)
        {
            popis = popis.Substring(0, 60);
        }

        // md, flg_sal, flg_nosal and sp_uhrady keep only their first character, so "AB" is stored
        // as "A".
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

        if (flg_sal != null && flg_sal.Length > 1)
        {
            flg_sal = flg_sal.Substring(0, 1);
        }

        if (flg_nosal != null && flg_nosal.Length > 1)
        {
            flg_nosal = flg_nosal.Substring(0, 1);
        }

        // firma and pobocka use the same 10 and 6 limits as in UCTSABLR. Keep them in step so a
        // value taken from a template still fits here.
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

        if (ks != null && ks.Length > 4)
        {
            ks = ks.Substring(0, 4);
        }

        // 34 characters is also the bankucet cap in UCTSABLR.
        if (bankucet != null && bankucet.Length > 34)
        {
            bankucet = bankucet.Substring(0, 34);
        }

        if (sp_uhrady != null && sp_uhrady.Length > 1)
        {
            sp_uhrady = sp_uhrady.Substring(0, 1);
        }

        // mena keeps three characters, the same limit as in UCTSABLR.
        if (mena != null && mena.Length > 3)
        {
            mena = mena.Substring(0, 3);
        }

        if (dphtyp != null && dphtyp.Length > 6)
        {
            dphtyp = dphtyp.Substring(0, 6);
        }

        if (icdph != null && icdph.Length > 16)
        {
            icdph = icdph.Substring(0, 16);
        }

        if (kvoddiel != null && kvoddiel.Length > 2)
        {
            kvoddiel = kvoddiel.Substring(0, 2);
        }

        if (kvorigdok != null && kvorigdok.Length > 30)
        {
            kvorigdok = kvorigdok.Substring(0, 30);
        }

        if (kvtd != null && kvtd.Length > 2)
        {
            kvtd = kvtd.Substring(0, 2);
        }

        if (origmodul != null && origmodul.Length > 3)
        {
            origmodul = origmodul.Substring(0, 3);
        }

        if (origdoklad != null && origdoklad.Length > 30)
        {
            origdoklad = origdoklad.Substring(0, 30);
        }

        if (origxx != null && origxx.Length > 16)
        {
            origxx = origxx.Substring(0, 16);
        }

        if (flg_err != null && flg_err.Length > 60)
        {
            flg_err = flg_err.Substring(0, 60);
        }

        if (invcis != null && invcis.Length > 16)
        {
            invcis = invcis.Substring(0, 16);
        }

        // xio and xuo share the 30-character cap used in every record of this set.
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
