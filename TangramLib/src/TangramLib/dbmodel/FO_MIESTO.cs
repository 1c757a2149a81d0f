/*
 * Holds a record with six numbered druhvydaja strings and a one-character f_objtyp. Normalize
 * trims the string fields in place without checking their content.
 */
namespace TangramLib.dbmodel;

public class FO_MIESTO : IDTO
{
    public string? xx;
    public string? nazov;
    public string? druhvydaja1;
    public string? druhvydaja2;
    public string? druhvydaja3;
    public string? druhvydaja4;
    public string? druhvydaja5;
    public string? druhvydaja6;
    public string? f_objtyp;
    public int? xc;
    public string? xio;
    public DateTime? xid;
    public string? xuo;
    public DateTime? xud;

    public void Normalize()
    {
        // xx is capped at 10 here, the same cap as miesto in FO_OBJH.
        if (xx != null && xx.Length > 10) xx = xx.Substring(0, 10);
        if (nazov != null && nazov.Length > 40) nazov = nazov.Substring(0, 40);
        // Each druhvydaja slot is capped at 6 characters, matching the xx cap of FO_DRUHVYDAJA and
        // the druhvydaja cap of FO_MENUH. A 7-character value keeps its first 6.
        if (druhvydaja1 != null && druhvydaja1.Length > 6) druhvydaja1 = druhvydaja1.Substring(0, 6);
        if (druhvydaja2 != null && druhvydaja2.Length > 6) druhvydaja2 = druhvydaja2.Substring(0, 6);
        if (druhvydaja3 != null && druhvydaja3.Length > 6) druhvydaja3 = druhvydaja3.Substring(0, 6);
        if (druhvydaja4 != null && druhvydaja4.Length > 6) druhvydaja4 = druhvydaja4.Substring(0, 6);
        if (druhvydaja5 != null && druhvydaja5.Length > 6) druhvydaja5 = druhvydaja5.Substring(0, 6);
        if (druhvydaja6 != null && druhvydaja6.Length > 6) druhvydaja6 = druhvydaja6.Substring(0, 6);
        // f_objtyp keeps only its first character.
        if (f_objtyp != null && f_objtyp.Length > 1) f_objtyp = f_objtyp.Substring(0, 1);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
