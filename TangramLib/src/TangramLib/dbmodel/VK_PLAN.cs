using System;


using TangramLib.core;
using Oracle.ManagedDataAccess.Client;


#nullable enable


namespace TangramLib.dbmodel;

/// <summary>
/// Plan record. mn, mnzar, mnodv and mnzost are stored as given. Nothing here keeps them in step,
/// for example by lowering mnzost when mnodv changes.
/// </summary>
public class VK_PLAN : IDTO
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

 public DateOnly? termin;

 public string? norma;

 public string? nahrada;

    /// <summary>
    /// Plánované množstvo spolu pre všetky príkazy v evidencii kalkulácie.
    /// </summary>

 public decimal? mn;

    /// <summary>
    /// Plánované množstvo, ktoré zostáva vyzaróvať
    /// </summary>

 public decimal? mnzar;

    /// <summary>
    /// Plánované množstvo, ktoré zostáva odviesť
    /// </summary>

 public decimal? mnodv;

    /// <summary>
    /// Plánované množstvo, ktoré zostáva, pokiaľ je plán neukončený.
    /// </summary>

 public decimal? mnzost;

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

 public string? str;

 public string? zak;

 public string? kp;

 public string? popis;

 /// <summary>
 /// uroven and poradie are ints with no range check here.
 /// </summary>
 public int? uroven;

    /// <summary>
    /// Poradie vo výrobnom programe
    /// </summary>

 public int? poradie;

    /// <summary>
    /// Plán: Pl-planovaný, R-rozpracovaný, O-odvedený
    /// </summary>

 public string? stav;

 /// <summary>
 /// f_ukonceny is a bool, false until set.
 /// </summary>
 public bool f_ukonceny;

    /// <summary>
    /// Normalizes all properties of the class according to the database constraints.
    /// </summary>
    public void Normalize()
    {
        // xx keeps 16 characters. This is the same cap as planxx in VK_PLANR and VK_PRIKAZYH, so a
        // plan key fits whole there.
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

        if (druhdok != null && druhdok.Length > 6)
        {
            druhdok = druhdok.Substring(0, 6);
        }

        if (norma != null && norma.Length > 20)
        {
            norma = norma.Substring(0, 20);
        }

        if (nahrada != null && nahrada.Length > 20)
        {
            nahrada = nahrada.Substring(0, 20);
        }

        // skladv, skladp and sklado each keep three characters.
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

        // stav keeps only its first character.
        if (stav != null && stav.Length > 1)
        {
            stav = stav.Substring(0, 1);
        }
    }
}
