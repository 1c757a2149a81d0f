using System;


using TangramLib.core;
using Oracle.ManagedDataAccess.Client;


#nullable enable


namespace TangramLib.dbmodel;

/// <summary>
/// Header record of a statement definition. The five bool flags are non-nullable and default to
/// false. Normalize leaves them alone.
/// </summary>
public class UCTVYKH : IDTO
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
    /// Názov výkazu účtovníctva.
    /// </summary>

 public string? vykaz;

    /// <summary>
    /// Od účtu ...
    /// </summary>

 public string? uobeg;

    /// <summary>
    /// ..do účtu.
    /// </summary>

 public string? uoend;

    /// <summary>
    /// Koeficient doklady aktívny/neaktívny.
    /// </summary>

 public bool kdok;

    /// <summary>
    /// Koeficient platby aktívny/neaktívny.
    /// </summary>

 public bool kps;

    /// <summary>
    /// Koeficient DPH aktívny/neaktívny.
    /// </summary>

 public bool kdp;

    /// <summary>
    /// Koeficient hárok aktívny/neaktívny.
    /// </summary>

 public bool khv;

    /// <summary>
    /// Koeficient kalkulácie aktívny/neaktívny.
    /// </summary>

 public bool kks;

    /// <summary>
    /// Normalizes all properties of the class according to the database constraints.
    /// </summary>
    public void Normalize()
    {
        // xx keeps 16 characters, the same cap UCTVYKR applies to its xh.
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

        if (vykaz != null && vykaz.Length > 6)
        {
            vykaz = vykaz.Substring(0, 6);
        }

        // uobeg and uoend each keep at most 6 characters. They are not compared, so a range with
        // uobeg after uoend passes through unchanged.
        if (uobeg != null && uobeg.Length > 6)
        {
            uobeg = uobeg.Substring(0, 6);
        }

        if (uoend != null && uoend.Length > 6)
        {
            uoend = uoend.Substring(0, 6);
        }
    }
}
