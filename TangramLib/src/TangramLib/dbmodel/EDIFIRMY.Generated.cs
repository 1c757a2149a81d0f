/*
 * Holds one record as public fields and trims its string values to the widths given in each
 * field's XX(n) comment. Normalize works on values already assigned, so it has effect only after
 * the fields are filled. It changes only string fields with a declared width. The TEXT_UTF8 field
 * nastavenia, the xc number and the xid and xud date-times pass through unchanged. Normalize
 * shares no state with anything beyond the fields themselves.
 */
#nullable enable


namespace TangramLib.dbmodel;

public partial class EDIFIRMY : IDTO
{
    /// <summary>
    /// XX(16) — PK
    /// </summary>
    public string xx = null!;

    /// <summary>
    /// 99999999
    /// </summary>
    public int? xc;

    /// <summary>
    /// XX(10)
    /// </summary>
    public string? firma;

    /// <summary>
    /// XX(6)
    /// </summary>
    public string? pobocka;

    /// <summary>
    /// XX(17)
    /// </summary>
    public string? eanfirma;

    /// <summary>
    /// XX(17)
    /// </summary>
    public string? eanpobocka;

    /// <summary>
    /// XX(17)
    /// </summary>
    public string? eandodav;

    /// <summary>
    /// XX(1)
    /// </summary>
    public string? exptovean;

    /// <summary>
    /// XX(17)
    /// </summary>
    public string? eanmsgrcv;

    /// <summary>
    /// XX(17)
    /// </summary>
    public string? eanpurch;

    /// <summary>
    /// XX(17)
    /// </summary>
    public string? eaninvplace;

    /// <summary>
    /// XX(20)
    /// </summary>
    public string? export_type;

    /// <summary>
    /// XX(1)
    /// </summary>
    public string? tovar_ident;

    /// <summary>
    /// XX(40)
    /// </summary>
    public string? kodovanie;

    /// <summary>
    /// XX(20)
    /// </summary>
    public string? f_auto;

    /// <summary>
    /// XX(60)
    /// </summary>
    public string? email;

    /// <summary>
    /// TEXT_UTF8
    /// </summary>
    public string? nastavenia;

    /// <summary>
    /// XX(30)
    /// </summary>
    public string? xio;

    /// <summary>
    /// DATUM_CAS
    /// </summary>
    public DateTime? xid;

    /// <summary>
    /// XX(30)
    /// </summary>
    public string? xuo;

    /// <summary>
    /// DATUM_CAS
    /// </summary>
    public DateTime? xud;

    /// <summary>
    /// XX(6)
    /// </summary>
    public string? fapuctkod;

    /// <summary>
    /// XX(6)
    /// </summary>
    public string? poskytovatel;

    /// <summary>
    /// XX(6)
    /// </summary>
    public string? mapovanie;

    /// <summary>
    /// XX(1)
    /// </summary>
    public string? expsscc;

    /// <summary>
    /// XX(1)
    /// </summary>
    public string? expinvmetro;

    /// <summary>
    /// XX(120)
    /// </summary>
    public string? script_exp_inv;

    /// <summary>
    /// XX(120)
    /// </summary>
    public string? script_exp_des;

    /// <summary>
    /// XX(120)
    /// </summary>
    public string? script_exp_ord;

    /// <summary>
    /// XX(120)
    /// </summary>
    public string? script_exp_rec;

    /// <summary>
    /// XX(120)
    /// </summary>
    public string? script_exp_rem;

    /// <summary>
    /// XX(120)
    /// </summary>
    public string? script_exp_com;

    /// <summary>
    /// Each check replaces a field with its first n characters when it is longer than n. Null,
    /// shorter or exact-length values stay as they are, so a second call changes nothing. For
    /// example, a 14-character firma becomes its first 10 characters.
    /// </summary>
    public void Normalize()
    {
        // xx starts as null!, so it can still be null here; the null check skips it instead of
        // reading Length on null. Because xx is marked as a key, two values that share their first
        // 16 characters become equal after trimming.
        if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
        if (firma != null && firma.Length > 10) firma = firma.Substring(0, 10);
        if (pobocka != null && pobocka.Length > 6) pobocka = pobocka.Substring(0, 6);
        // The EAN fields are all cut to 17 characters; a 20-digit value loses its last 3 digits.
        if (eanfirma != null && eanfirma.Length > 17) eanfirma = eanfirma.Substring(0, 17);
        if (eanpobocka != null && eanpobocka.Length > 17) eanpobocka = eanpobocka.Substring(0, 17);
        if (eandodav != null && eandodav.Length > 17) eandodav = eandodav.Substring(0, 17);
        // Single-character fields keep only their first character, so "Yes" becomes "Y".
        if (exptovean != null && exptovean.Length > 1) exptovean = exptovean.Substring(0, 1);
        if (eanmsgrcv != null && eanmsgrcv.Length > 17) eanmsgrcv = eanmsgrcv.Substring(0, 17);
        if (eanpurch != null && eanpurch.Length > 17) eanpurch = eanpurch.Substring(0, 17);
        if (eaninvplace != null && eaninvplace.Length > 17) eaninvplace = eaninvplace.Substring(0, 17);
        if (export_type != null && export_type.Length > 20) export_type = export_type.Substring(0, 20);
        if (tovar_ident != null && tovar_ident.Length > 1) tovar_ident = tovar_ident.Substring(0, 1);
        if (kodovanie != null && kodovanie.Length > 40) kodovanie = kodovanie.Substring(0, 40);
        if (f_auto != null && f_auto.Length > 20) f_auto = f_auto.Substring(0, 20);
        if (email != null && email.Length > 60) email = email.Substring(0, 60);
        // xio and xuo get the same 30-character cap here as in the other records of this model.
        if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
        if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
        if (fapuctkod != null && fapuctkod.Length > 6) fapuctkod = fapuctkod.Substring(0, 6);
        if (poskytovatel != null && poskytovatel.Length > 6) poskytovatel = poskytovatel.Substring(0, 6);
        if (mapovanie != null && mapovanie.Length > 6) mapovanie = mapovanie.Substring(0, 6);
        if (expsscc != null && expsscc.Length > 1) expsscc = expsscc.Substring(0, 1);
        if (expinvmetro != null && expinvmetro.Length > 1) expinvmetro = expinvmetro.Substring(0, 1);
        // The six script_exp fields share a 120-character limit, checked one by one, so each field
        // is trimmed on its own.
        if (script_exp_inv != null && script_exp_inv.Length > 120) script_exp_inv = script_exp_inv.Substring(0, 120);
        if (script_exp_des != null && script_exp_des.Length > 120) script_exp_des = script_exp_des.Substring(0, 120);
        if (script_exp_ord != null && script_exp_ord.Length > 120) script_exp_ord = script_exp_ord.Substring(0, 120);
        if (script_exp_rec != null && script_exp_rec.Length > 120) script_exp_rec = script_exp_rec.Substring(0, 120);
        if (script_exp_rem != null && script_exp_rem.Length > 120) script_exp_rem = script_exp_rem.Substring(0, 120);
        if (script_exp_com != null && script_exp_com.Length > 120) script_exp_com = script_exp_com.Substring(0, 120);
    }
}
