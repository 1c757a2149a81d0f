using System;


using TangramLib.core;
using Oracle.ManagedDataAccess.Client;


#nullable enable


namespace TangramLib.dbmodel;

/// <summary>
/// Report record with 54 numeric cells held as nullable longs: p01 to p04, v05 to v12, m01 to m21
/// and s01 to s21. The cells are neither range-checked nor totalled, so null and 0 stay distinct.
/// </summary>
public class UZFO2014 : IDTO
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
    /// Dátum od.
    /// </summary>

 public DateOnly? datum_od;

    /// <summary>
    /// Dátum do.
    /// </summary>

 public DateOnly? datum_do;

    /// <summary>
    /// Zostavené.
    /// </summary>

 public DateOnly? zostavene;

    /// <summary>
    /// Typ výkazu.
    /// </summary>

 public string? druh;

    /// <summary>
    /// P01.
    /// </summary>

 public long? p01;

    /// <summary>
    /// P02.
    /// </summary>

 public long? p02;

    /// <summary>
    /// P03.
    /// </summary>

 public long? p03;

    /// <summary>
    /// P04.
    /// </summary>

 public long? p04;

    /// <summary>
    /// V05.
    /// </summary>

 public long? v05;

    /// <summary>
    /// V06.
    /// </summary>

 public long? v06;

    /// <summary>
    /// V07.
    /// </summary>

 public long? v07;

    /// <summary>
    /// V08.
    /// </summary>

 public long? v08;

    /// <summary>
    /// V09.
    /// </summary>

 public long? v09;

    /// <summary>
    /// V10.
    /// </summary>

 public long? v10;

    /// <summary>
    /// V11.
    /// </summary>

 public long? v11;

    /// <summary>
    /// V12.
    /// </summary>

 public long? v12;

    /// <summary>
    /// M01.
    /// </summary>

 public long? m01;

    /// <summary>
    /// M02.
    /// </summary>

 public long? m02;

    /// <summary>
    /// M03.
    /// </summary>

 public long? m03;

    /// <summary>
    /// M04.
    /// </summary>

 public long? m04;

    /// <summary>
    /// M05.
    /// </summary>

 public long? m05;

    /// <summary>
    /// M06.
    /// </summary>

 public long? m06;

    /// <summary>
    /// M07.
    /// </summary>

 public long? m07;

    /// <summary>
    /// M08.
    /// </summary>

 public long? m08;

    /// <summary>
    /// M09.
    /// </summary>

 public long? m09;

    /// <summary>
    /// M10.
    /// </summary>

 public long? m10;

    /// <summary>
    /// M11.
    /// </summary>

 public long? m11;

    /// <summary>
    /// M12.
    /// </summary>

 public long? m12;

    /// <summary>
    /// M13.
    /// </summary>

 public long? m13;

    /// <summary>
    /// M14.
    /// </summary>

 public long? m14;

    /// <summary>
    /// M15.
    /// </summary>

 public long? m15;

    /// <summary>
    /// M16.
    /// </summary>

 public long? m16;

    /// <summary>
    /// M17.
    /// </summary>

 public long? m17;

    /// <summary>
    /// M18.
    /// </summary>

 public long? m18;

    /// <summary>
    /// M19.
    /// </summary>

 public long? m19;

    /// <summary>
    /// M20.
    /// </summary>

 public long? m20;

    /// <summary>
    /// M21.
    /// </summary>

 public long? m21;

    /// <summary>
    /// S01.
    /// </summary>

 public long? s01;

    /// <summary>
    /// S02.
    /// </summary>

 public long? s02;

    /// <summary>
    /// S03.
    /// </summary>

 public long? s03;

    /// <summary>
    /// S04.
    /// </summary>

 public long? s04;

    /// <summary>
    /// S05.
    /// </summary>

 public long? s05;

    /// <summary>
    /// S06.
    /// </summary>

 public long? s06;

    /// <summary>
    /// S07.
    /// </summary>

 public long? s07;

    /// <summary>
    /// S08.
    /// </summary>

 public long? s08;

    /// <summary>
    /// S09.
    /// </summary>

 public long? s09;

    /// <summary>
    /// S10.
    /// </summary>

 public long? s10;

    /// <summary>
    /// S11.
    /// </summary>

 public long? s11;

    /// <summary>
    /// S12.
    /// </summary>

 public long? s12;

    /// <summary>
    /// S13.
    /// </summary>

 public long? s13;

    /// <summary>
    /// S14.
    /// </summary>

 public long? s14;

    /// <summary>
    /// S15.
    /// </summary>

 public long? s15;

    /// <summary>
    /// S16.
    /// </summary>

 public long? s16;

    /// <summary>
    /// S17.
    /// </summary>

 public long? s17;

    /// <summary>
    /// S18.
    /// </summary>

 public long? s18;

    /// <summary>
    /// S19.
    /// </summary>

 public long? s19;

    /// <summary>
    /// S20.
    /// </summary>

 public long? s20;

    /// <summary>
    /// S21.
    /// </summary>

 public long? s21;

    /// <summary>
    /// Normalizes all properties of the class according to the database constraints.
    /// </summary>
    public void Normalize()
    {
        // Only xx (16), xio and xuo (30) and druh are cut. datum_od, datum_do and zostavene are
        // not checked against each other, so a period ending before it starts passes unchanged.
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

        // druh keeps one character, so "AB" is stored as "A".
        if (druh != null && druh.Length > 1)
        {
            druh = druh.Substring(0, 1);
        }
    }
}
