using System;


using TangramLib.core;
using Oracle.ManagedDataAccess.Client;


#nullable enable


namespace TangramLib.dbmodel;

/// <summary>
/// Norm row record. mnv, mnnetto and rcena are decimals stored unchanged. The two bools default to
/// false.
/// </summary>
public class VK_NORMY : IDTO
    {
 public string? xx;

 public string? xh;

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

 public int? xn;

    /// <summary>
    /// Kód položky. Položky kalkulácie majú kód markantný vzhľadom k položkám evidencie.
    /// </summary>

 public string? polozka;

    /// <summary>
    /// Ak je zapnutý je položka označená ako rozpadová. Položky kalkulácie sa odpisujú na spotrebných normách.
    /// </summary>

 public bool rozpad;

    /// <summary>
    /// Množstvo na výrobné číslo. Objem alebo počet kusov podľa MJ. Napr. 0.0005 m3 alebo 4 ks.
    /// </summary>

 public decimal? mnv;

    /// <summary>
    /// Čistá váha kusa pre výrobné číslo. V kg. Informatívna, nevstupuje do odpadov.
    /// </summary>

 public decimal? mnnetto;

    /// <summary>
    /// Druh položky: T-realizačný výkon, K-kooperačné práce, P-materiál, M-základný strojný výkon, N-ostatný strojný výkon, O-ostatné priame náklady
    /// </summary>

 public string? cdruh;

    /// <summary>
    /// Realizačná cena na výrobné číslo.
    /// </summary>

 public decimal? rcena;

    /// <summary>
    /// Skladové miesto, odtiaľ sa odpisuje materiál na danú položku. Predvolené naskladnenie semiproduktov.
    /// </summary>

 public string? sklad;

    /// <summary>
    /// Dodatočný popis.
    /// </summary>

 public string? popis;

 public bool f_rs;

    /// <summary>
    /// Normalizes all properties of the class according to the database constraints.
    /// </summary>
    public void Normalize()
    {
        if (xx != null && xx.Length > 16)
        {
            xx = xx.Substring(0, 16);
        }

        // xh keeps 20 characters, the same limit as polozka, so a polozka code fits whole in xh.
        if (xh != null && xh.Length > 20)
        {
            xh = xh.Substring(0, 20);
        }

        if (xio != null && xio.Length > 30)
        {
            xio = xio.Substring(0, 30);
        }

        if (xuo != null && xuo.Length > 30)
        {
            xuo = xuo.Substring(0, 30);
        }

        if (polozka != null && polozka.Length > 20)
        {
            polozka = polozka.Substring(0, 20);
        }

        // cdruh keeps one character. The codes listed on the field are all single letters, so each
        // fits.
        if (cdruh != null && cdruh.Length > 1)
        {
            cdruh = cdruh.Substring(0, 1);
        }

        // sklad keeps three characters, the cap used for every sklad field in these records.
        if (sklad != null && sklad.Length > 3)
        {
            sklad = sklad.Substring(0, 3);
        }

        if (popis != null && popis.Length > 60)
        {
            popis = popis.Substring(0, 60);
        }
    }
}
