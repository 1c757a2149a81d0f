/*
 * Holds one record of public nullable fields behind IDTO, including four nbank and four nuct
 * string slots and two DateOnly values. Normalize changes the object in place so that each string
 * field fits its cap by cutting off the tail. The int?, DateOnly? and DateTime? fields are not
 * touched. Code that needs the capped values must call Normalize first.
 */
namespace TangramLib.dbmodel;

public class FIRUCTY : IDTO
{
    public string? xx;
    public int? xc;
    public string? xh;
    public int? xn;
    public string? firma;
    public string? pobocka;
    public string? ucet;
    public string? nbank1;
    public string? nbank2;
    public string? nbank3;
    public string? nbank4;
    public string? nuct1;
    public string? nuct2;
    public string? nuct3;
    public string? nuct4;
    public string? swiftbic;
    public string? isokod;
    public string? poznamka;
    public string? fs_typ;
    public DateOnly? fs_den;
    public DateOnly? fs_vyr;
    public string? xio;
    public string? xuo;
    public DateTime? xid;
    public DateTime? xud;

    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (xh != null && xh.Length > 17) xh = xh.Substring(0, 17);
        if (firma != null && firma.Length > 10) firma = firma.Substring(0, 10);
        if (pobocka != null && pobocka.Length > 6) pobocka = pobocka.Substring(0, 6);
        if (ucet != null && ucet.Length > 34) ucet = ucet.Substring(0, 34);
        // The eight numbered nbank and nuct slots all share the same 35-character cap.
        if (nbank1 != null && nbank1.Length > 35) nbank1 = nbank1.Substring(0, 35);
        if (nbank2 != null && nbank2.Length > 35) nbank2 = nbank2.Substring(0, 35);
        if (nbank3 != null && nbank3.Length > 35) nbank3 = nbank3.Substring(0, 35);
        if (nbank4 != null && nbank4.Length > 35) nbank4 = nbank4.Substring(0, 35);
        if (nuct1 != null && nuct1.Length > 35) nuct1 = nuct1.Substring(0, 35);
        if (nuct2 != null && nuct2.Length > 35) nuct2 = nuct2.Substring(0, 35);
        if (nuct3 != null && nuct3.Length > 35) nuct3 = nuct3.Substring(0, 35);
        if (nuct4 != null && nuct4.Length > 35) nuct4 = nuct4.Substring(0, 35);
        if (swiftbic != null && swiftbic.Length > 11) swiftbic = swiftbic.Substring(0, 11);
        // isokod and fs_typ keep only their first 2 and 1 characters. For example, a 3-character
        // isokod loses its last character.
        if (isokod != null && isokod.Length > 2) isokod = isokod.Substring(0, 2);
        if (poznamka != null && poznamka.Length > 250) poznamka = poznamka.Substring(0, 250);
        if (fs_typ != null && fs_typ.Length > 1) fs_typ = fs_typ.Substring(0, 1);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
    }
}
