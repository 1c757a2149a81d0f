using System;


using TangramLib.core;
using Oracle.ManagedDataAccess.Client;


#nullable enable


namespace TangramLib.dbmodel;

/// <summary>
/// Order row record. mnv is not recomputed here. Per its own comment, mnvnorma 4 with an odpad of
/// 0.05 gives 4 + 4 × 0.05 = 4.2, so a caller changing mnvnorma must set mnv again.
/// </summary>
public class VK_PRIKAZYR : IDTO
    {
 public string? xx;

 public string? xh;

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

 public int? xc;

 public string? xkey;

    /// <summary>
    /// Kód položky. Položky kalkulácie majú kód markantný vzhľadom k položkám evidencie.
    /// </summary>

 public string? polozka;

    /// <summary>
    /// Ak je zapnutý je položka označená ako rozpadová. Položky kalkulácie sa odpisujú na spotrebných normách.
    /// </summary>

 public bool rozpad;

    /// <summary>
    /// Druh položky: T-realizačný výkon, K-kooperačné práce, P-materiál, M-základný strojný výkon, N-ostatný strojný výkon, O-ostatné priame náklady
    /// </summary>

 public string? cdruh;

    /// <summary>
    /// Realizačná cena na výrobné číslo.
    /// </summary>

 public decimal? rcena;

    /// <summary>
    /// Množstvo na výrobné číslo. Objem alebo počet kusov podľa MJ. Napr. 0.0005 m3 alebo 4 ks.
    /// </summary>

 public decimal? mnvnorma;

    /// <summary>
    /// Množstvo ktoré je záchovné pre výrobné číslo = mnvnorma + mnvnorma*odpad na danú položku
    /// </summary>

 public decimal? mnv;

    /// <summary>
    /// Skladové miesto, odtiaľ sa odpisuje materiál na danú položku. Predvolené naskladnenie semiproduktov.
    /// </summary>

 public string? sklad;

 public int? uroven;

 /// <summary>
 /// f_rs is a bool here but a 2-character string in VK_PLANR.
 /// </summary>
 public bool f_rs;

 public bool f_praca;

    /// <summary>
    /// Poznamka odkial pochadza rozpad, používate ak má f_manual hodnotu true
    /// </summary>

 public string? poznamka;

 /// <summary>
 /// When f_manual is true, poznamka records where the row came from. It keeps at most 60
 /// characters.
 /// </summary>
 public bool f_manual;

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

        if (xio != null && xio.Length > 30)
        {
            xio = xio.Substring(0, 30);
        }

        if (xuo != null && xuo.Length > 30)
        {
            xuo = xuo.Substring(0, 30);
        }

        // xkey allows 1100 characters, the same as VK_PLANR.xkey.
        if (xkey != null && xkey.Length > 1100)
        {
            xkey = xkey.Substring(0, 1100);
        }

        if (polozka != null && polozka.Length > 20)
        {
            polozka = polozka.Substring(0, 20);
        }

        if (cdruh != null && cdruh.Length > 1)
        {
            cdruh = cdruh.Substring(0, 1);
        }

        if (sklad != null && sklad.Length > 3)
        {
            sklad = sklad.Substring(0, 3);
        }

        if (poznamka != null && poznamka.Length > 60)
        {
            poznamka = poznamka.Substring(0, 60);
        }
    }
}
