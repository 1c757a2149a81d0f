
/*
 * Groups account codes, bank identifiers, import and export settings, and lock and validity dates
 * for one entry. Normalize trims every string field to a fixed width. The date fields, bankln and
 * xc pass through unchanged, so lock and validity ranges are not checked here.
 */
namespace TangramLib.dbmodel;

/// <summary>
/// Tabulka pokladní, sberna, bankovních uctu
/// </summary>
public class C_FIN : IDTO
{
    public string xx; // not null
    /// <summary>
    /// pracovna_verzia
    /// </summary>
    public int? xc;
    /// <summary>
    /// id_zaznamu="n/k"
    /// </summary>
    public string xio;
    public DateTime? xid;
    public string xuo;
    public DateTime? xud;
    /// <summary>
    /// xp is capped at six characters, the same as xx.
    /// </summary>
    public string xp;
    public string nazov;
    public string mena;
    public string kategoria;
    public string ucet;
    public string ucetzisk;
    public string ucetstrata;
    public string bankpob;
    public string bankprefix;
    public string bankucet;
    public string bankkod;
    /// <summary>
    /// bankln is a nullable int, and Normalize applies no bound to it.
    /// </summary>
    public int? bankln;
    public string bankswift;
    public string bankiban;
    public string banktext;
    public string str;
    public string zak;
    public string kp;
    public string imformat;
    /// <summary>
    /// adresar importu
    /// </summary>
    public string hbiadresar;
    /// <summary>
    /// maska importu
    /// </summary>
    public string hbimaska;
    public string exformat;
    public string hbeadresar;
    public string hbemaska;
    /// <summary>
    /// rucne parovanie polozek ?/A
    /// </summary>
    public string hbiparovanie;
    /// <summary>
    /// unlockfrom and unlockto are DateOnly?, so they hold dates with no time part; Normalize does
    /// not compare them.
    /// </summary>
    public DateOnly? unlockfrom;
    public DateOnly? unlockto;
    /// <summary>
    /// xlo gets the same 30-character cap as xio and xuo.
    /// </summary>
    public string xlo;
    /// <summary>
    /// uzamknute do
    /// </summary>
    public DateOnly? xld;
    public DateOnly? validto;

    public void Normalize()
    {
        if (xx != null && xx.Length > 6) xx = xx[..6];
        if (xio != null && xio.Length > 30) xio = xio[..30];
        if (xuo != null && xuo.Length > 30) xuo = xuo[..30];
        if (xp != null && xp.Length > 6) xp = xp[..6];
        if (nazov != null && nazov.Length > 40) nazov = nazov[..40];
        if (mena != null && mena.Length > 3) mena = mena[..3];
        if (kategoria != null && kategoria.Length > 1) kategoria = kategoria[..1];
        if (ucet != null && ucet.Length > 12) ucet = ucet[..12];
        if (ucetzisk != null && ucetzisk.Length > 12) ucetzisk = ucetzisk[..12];
        if (ucetstrata != null && ucetstrata.Length > 12) ucetstrata = ucetstrata[..12];
        // bankpob allows 80 characters and banktext 250, the widest limits in this class.
        if (bankpob != null && bankpob.Length > 80) bankpob = bankpob[..80];
        if (bankprefix != null && bankprefix.Length > 6) bankprefix = bankprefix[..6];
        if (bankucet != null && bankucet.Length > 20) bankucet = bankucet[..20];
        if (bankkod != null && bankkod.Length > 4) bankkod = bankkod[..4];
        // bankswift keeps at most 11 characters and bankiban at most 34; longer input is cut from
        // the end.
        if (bankswift != null && bankswift.Length > 11) bankswift = bankswift[..11];
        if (bankiban != null && bankiban.Length > 34) bankiban = bankiban[..34];
        if (banktext != null && banktext.Length > 250) banktext = banktext[..250];
        if (str != null && str.Length > 16) str = str[..16];
        if (zak != null && zak.Length > 16) zak = zak[..16];
        if (kp != null && kp.Length > 16) kp = kp[..16];
        // imformat, exformat and hbiparovanie keep only one character, so the ?/A values noted on
        // hbiparovanie fit exactly.
        if (imformat != null && imformat.Length > 1) imformat = imformat[..1];
        // The import and export directory strings share a 60-character limit, and their masks
        // share a limit of 20.
        if (hbiadresar != null && hbiadresar.Length > 60) hbiadresar = hbiadresar[..60];
        if (hbimaska != null && hbimaska.Length > 20) hbimaska = hbimaska[..20];
        if (exformat != null && exformat.Length > 1) exformat = exformat[..1];
        if (hbeadresar != null && hbeadresar.Length > 60) hbeadresar = hbeadresar[..60];
        if (hbemaska != null && hbemaska.Length > 20) hbemaska = hbemaska[..20];
        if (hbiparovanie != null && hbiparovanie.Length > 1) hbiparovanie = hbiparovanie[..1];
        if (xlo != null && xlo.Length > 30) xlo = xlo[..30];
    }
}
