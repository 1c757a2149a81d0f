using System;


using TangramLib.core;
using Oracle.ManagedDataAccess.Client;


#nullable enable


namespace TangramLib.dbmodel;

/// <summary>
/// Plan row record. rcena and mnvnorma are decimals stored unchanged, and the bools rozpad and
/// f_praca default to false.
/// </summary>
public class VK_PLANR : IDTO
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

 public decimal? rcena;

 public decimal? mnvnorma;

    /// <summary>
    /// Skladové miesto, odtiaľ sa odpisuje materiál na danú položku. Predvolené naskladnenie semiproduktov.
    /// </summary>

 public string? sklad;

 public string? popis;

 public int? uroven;

    /// <summary>
    /// Referencia na plánovanú položku, pokiaľ existuje.
    /// </summary>

 public string? planxx;

    /// <summary>
    /// Ak má hodnotu ES potom je riadok rozpadový len za istých okolností. Ak potom je tento riadok rozpadový na základe norm pod touto položkou.
    /// </summary>

 public string? f_rs;

 public bool f_praca;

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

        // xkey allows up to 1100 characters, far above the 16-character keys. A longer value loses
        // its tail.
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

        if (popis != null && popis.Length > 60)
        {
            popis = popis.Substring(0, 60);
        }

        // planxx keeps 16 characters, the same cap as VK_PLAN.xx.
        if (planxx != null && planxx.Length > 16)
        {
            planxx = planxx.Substring(0, 16);
        }

        // f_rs is a string here, capped at 2 characters, which fits the "ES" named on the field.
        // In VK_NORMY and VK_PRIKAZYR f_rs is a bool, so copying between them needs a conversion.
        if (f_rs != null && f_rs.Length > 2)
        {
            f_rs = f_rs.Substring(0, 2);
        }
    }
}
