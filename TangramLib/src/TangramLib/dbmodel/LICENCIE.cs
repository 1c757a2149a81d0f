/*
 * A small fixed-width record with three text fields and one timestamp. Normalize cuts each text
 * field to its C(n) width.
 */
namespace TangramLib.dbmodel;

public class LICENCIE : IDTO
{
    public string? zamok;        // C(10)
    public string? kluc;        // C(10)
    public string? poznamka;        // C(60)
    /// <summary>
    /// Unlike the other records, its audit pair is a single xo/xd rather than separate xio/xid and
    /// xuo/xud pairs.
    /// </summary>
    public string? xo;        // C(30)
    public DateTime? xd;        // T(8)

    public void Normalize()
    {
        if (zamok != null && zamok.Length > 10) zamok = zamok.Substring(0, 10);
        if (kluc != null && kluc.Length > 10) kluc = kluc.Substring(0, 10);
        if (poznamka != null && poznamka.Length > 60) poznamka = poznamka.Substring(0, 60);
        if (xo != null && xo.Length > 30) xo = xo.Substring(0, 30);
    }
}
