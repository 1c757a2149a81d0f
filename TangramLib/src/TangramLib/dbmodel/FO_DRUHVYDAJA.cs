/*
 * Holds a record with several int? fields, six lettered nazov strings and six lettered povinny
 * bools. Normalize cuts the string fields to fixed lengths in place.
 */
namespace TangramLib.dbmodel;

public class FO_DRUHVYDAJA : IDTO
{
    public string? xx;
    public string? nazov;
    public int? casvydajz;
    public int? casvydajk;
    public int? casburzak;
    public int? casuzav;
    public int? denuzav;
    public string? panazov;
    public string? pbnazov;
    public string? pcnazov;
    public string? pdnazov;
    public string? penazov;
    public string? pfnazov;
    public bool papovinny;
    public bool pbpovinny;
    public bool pcpovinny;
    public bool pdpovinny;
    public bool pepovinny;
    public bool pfpovinny;
    public int? xc;
    public string? xio;
    public DateTime? xid;
    public string? xuo;
    public DateTime? xud;

    /// <summary>
    /// None of the int? or bool fields is range-checked or changed; only string length is enforced.
    /// </summary>
    public void Normalize()
    {
        // Here xx is capped at 6 characters, shorter than the xx cap in most of these records.
        if (xx != null && xx.Length > 6) xx = xx.Substring(0, 6);
        if (nazov != null && nazov.Length > 40) nazov = nazov.Substring(0, 40);
        // All six lettered nazov fields share the 40-character cap of nazov, so a 45-character
        // panazov keeps its first 40.
        if (panazov != null && panazov.Length > 40) panazov = panazov.Substring(0, 40);
        if (pbnazov != null && pbnazov.Length > 40) pbnazov = pbnazov.Substring(0, 40);
        if (pcnazov != null && pcnazov.Length > 40) pcnazov = pcnazov.Substring(0, 40);
        if (pdnazov != null && pdnazov.Length > 40) pdnazov = pdnazov.Substring(0, 40);
        if (penazov != null && penazov.Length > 40) penazov = penazov.Substring(0, 40);
        if (pfnazov != null && pfnazov.Length > 40) pfnazov = pfnazov.Substring(0, 40);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
