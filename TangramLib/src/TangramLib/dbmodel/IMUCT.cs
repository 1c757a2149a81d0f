/*
 * Holds one record of a fixed-width table as public nullable fields, with each field's width noted
 * beside it: C(n) for text of at most n characters, N(p,s) for numbers, D(8) for dates and T(8)
 * for timestamps. Normalize cuts each text field that is longer than its C(n) width down to its
 * leading characters. A caller can fill the fields from any source and call Normalize before the
 * record is stored. Number, date and timestamp fields are not checked there, so keeping them
 * within their N sizes is up to the caller.
 */
namespace TangramLib.dbmodel;

public class IMUCT : IDTO
{
    public string? xx;        // C(16)
    /// <summary>
    /// xc has no width note, and Normalize does not touch it.
    /// </summary>
    public int? xc;
    public string? xh;        // C(16)
    public string? pohyb;        // C(1)
    public string? druhnadob;        // C(1)
    public string? druhvyrad;        // C(6)
    public DateOnly? datum;        // D(8)
    public string? fy;        // C(6)
    public string? doklad;        // C(20)
    public decimal? bezdph;        // N(13,2)
    public decimal? dph;        // N(13,2)
    public decimal? k_dph;        // N(13,2)
    public decimal? z_dph;        // N(13,2)
    public decimal? sumazar;        // N(13,2)
    public decimal? sumatz;        // N(13,2)
    public decimal? sumacv;        // N(13,2)
    public decimal? odpis;        // N(13,2)
    public decimal? odpisn;        // N(13,2)
    public decimal? delta;        // N(13,2)
    public decimal? suma;        // N(13,2)
    public string? str;        // C(16)
    public string? zak;        // C(16)
    public string? kp;        // C(16)
    public string? zam;        // C(10)
    public string? miesto;        // C(12)
    public string? poznamka;        // C(60)
    /// <summary>
    /// pocetcyklov and predlzenie carry N(5) notes, but they are plain int? fields with no bound in
    /// this class, so a value such as 123456 stays as set.
    /// </summary>
    public int? pocetcyklov;        // N(5)
    public int? predlzenie;        // N(5)
    public string? xio;        // C(30)
    public DateTime? xid;        // T(8)
    public string? xuo;        // C(30)
    public DateTime? xud;        // T(8)
    public string? origmodul;        // C(3)
    public string? origxx;        // C(16)

    /// <summary>
    /// Each line tests for null before reading Length, so null fields stay null. A string at or
    /// below its width, including an empty one, is left unchanged, and shorter strings are not
    /// padded. Example: a 25-character doklad keeps characters 0 to 19 and drops the other 5. The
    /// lines touch separate fields, so their order does not matter, and a second call changes
    /// nothing.
    /// </summary>
    public void Normalize()
    {
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (xh != null && xh.Length > 16) xh = xh.Substring(0, 16);
        if (pohyb != null && pohyb.Length > 1) pohyb = pohyb.Substring(0, 1);
        if (druhnadob != null && druhnadob.Length > 1) druhnadob = druhnadob.Substring(0, 1);
        if (druhvyrad != null && druhvyrad.Length > 6) druhvyrad = druhvyrad.Substring(0, 6);
        if (fy != null && fy.Length > 6) fy = fy.Substring(0, 6);
        if (doklad != null && doklad.Length > 20) doklad = doklad.Substring(0, 20);
        if (str != null && str.Length > 16) str = str.Substring(0, 16);
        if (zak != null && zak.Length > 16) zak = zak.Substring(0, 16);
        if (kp != null && kp.Length > 16) kp = kp.Substring(0, 16);
        if (zam != null && zam.Length > 10) zam = zam.Substring(0, 10);
        if (miesto != null && miesto.Length > 12) miesto = miesto.Substring(0, 12);
        if (poznamka != null && poznamka.Length > 60) poznamka = poznamka.Substring(0, 60);
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
        if (origmodul != null && origmodul.Length > 3) origmodul = origmodul.Substring(0, 3);
        if (origxx != null && origxx.Length > 16) origxx = origxx.Substring(0, 16);
    }
}
