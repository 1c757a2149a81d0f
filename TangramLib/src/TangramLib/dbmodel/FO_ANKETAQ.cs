/*
 * Carries a record with two DateOnly fields and a typ string. Normalize cuts its string fields in
 * place: text to 250 characters and typ to its first character. The dates, xc and the timestamps
 * stay as given.
 */
namespace TangramLib.dbmodel;

public class FO_ANKETAQ : IDTO
{
    public string? xx;
    public string? nazov;
    public string? text;
    public DateOnly? datumz;
    public DateOnly? datumk;
    public string? typ;
    public int? xc;
    public string? xio;
    public DateTime? xid;
    public string? xuo;
    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 20) xx = xx.Substring(0, 20);
        if (nazov != null && nazov.Length > 40) nazov = nazov.Substring(0, 40);
        if (text != null && text.Length > 250) text = text.Substring(0, 250);
        if (typ != null && typ.Length > 1) typ = typ.Substring(0, 1);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
