/*
 * Holds one record as public fields and offers Normalize, which cuts each string field longer than
 * its own fixed limit down to its leading characters, in place. Null strings, strings within their
 * limit, and all bool, int? and DateTime? fields are left as they are. The checks do not depend on
 * each other, so their order does not matter. A second call changes nothing further.
 */
namespace TangramLib.dbmodel;

using System.Data.Common;

public class PCKASALIST: IDTO
{
public string? xx;
public string? nazov;
public string? sklad;
public string? vosklad;
public string? xp;
public string? cfgsada;
/// <summary>
/// Unlike the nullable fields around it, neaktivna cannot be null and starts as false; Normalize
/// never reads it.
/// </summary>
public bool neaktivna;
public string? hotsada;
public string? typ;
public string? censkupiny;
public string? host;
public string? dkp;
public string? paticka;
/// <summary>
/// infix and the numeric eet_ fields are int?; Normalize does not touch them, so they keep any
/// value, null included.
/// </summary>
public int? infix;
public string? eet_icdph;
public int? eet_prevadzka;
public string? eet_certifikat;
public string? eet_heslo;
public int? eet_cakanie;
public string? eet_dodavatel;
public string? eet_vystup;
public int? eet_sirka;
public string? eet_kodovanie;
public string? eet_vysunutie;
public string? eet_zasuvka;
public int? xc;
public string? xio;
public DateTime? xid;
public string? xuo;
public DateTime? xud;

    /// <summary>
    /// Each check tests for null first, so the short-circuiting &amp;&amp; never reads Length of a
    /// null string. The Length test also keeps Substring(0, n) from being called on a string
    /// shorter than n. Example: a 45-character nazov becomes its first 40 characters, while a
    /// 40-character one is left unchanged.
    /// </summary>
    public void Normalize()
    {
        if (this.xx != null && this.xx.Length > 6) {
            this.xx = this.xx.Substring(0, 6);
        }

        if (this.nazov != null && this.nazov.Length > 40) {
            this.nazov = this.nazov.Substring(0, 40);
        }

        if (this.sklad != null && this.sklad.Length > 3) {
            this.sklad = this.sklad.Substring(0, 3);
        }

        if (this.vosklad != null && this.vosklad.Length > 3) {
            this.vosklad = this.vosklad.Substring(0, 3);
        }

        if (this.xp != null && this.xp.Length > 6) {
            this.xp = this.xp.Substring(0, 6);
        }

        if (this.cfgsada != null && this.cfgsada.Length > 6) {
            this.cfgsada = this.cfgsada.Substring(0, 6);
        }

        if (this.hotsada != null && this.hotsada.Length > 6) {
            this.hotsada = this.hotsada.Substring(0, 6);
        }

        if (this.typ != null && this.typ.Length > 6) {
            this.typ = this.typ.Substring(0, 6);
        }

        if (this.censkupiny != null && this.censkupiny.Length > 60) {
            this.censkupiny = this.censkupiny.Substring(0, 60);
        }

        if (this.host != null && this.host.Length > 60) {
            this.host = this.host.Substring(0, 60);
        }

        if (this.dkp != null && this.dkp.Length > 20) {
            this.dkp = this.dkp.Substring(0, 20);
        }

        // paticka has the widest limit in this class, 2000 characters.
        if (this.paticka != null && this.paticka.Length > 2000) {
            this.paticka = this.paticka.Substring(0, 2000);
        }

        if (this.eet_icdph != null && this.eet_icdph.Length > 12) {
            this.eet_icdph = this.eet_icdph.Substring(0, 12);
        }

        if (this.eet_certifikat != null && this.eet_certifikat.Length > 40) {
            this.eet_certifikat = this.eet_certifikat.Substring(0, 40);
        }

        if (this.eet_heslo != null && this.eet_heslo.Length > 20) {
            this.eet_heslo = this.eet_heslo.Substring(0, 20);
        }

        if (this.eet_dodavatel != null && this.eet_dodavatel.Length > 250) {
            this.eet_dodavatel = this.eet_dodavatel.Substring(0, 250);
        }

        if (this.eet_vystup != null && this.eet_vystup.Length > 40) {
            this.eet_vystup = this.eet_vystup.Substring(0, 40);
        }

        // eet_kodovanie is capped at one character, so a three-character value keeps only its
        // first character.
        if (this.eet_kodovanie != null && this.eet_kodovanie.Length > 1) {
            this.eet_kodovanie = this.eet_kodovanie.Substring(0, 1);
        }

        if (this.eet_vysunutie != null && this.eet_vysunutie.Length > 60) {
            this.eet_vysunutie = this.eet_vysunutie.Substring(0, 60);
        }

        if (this.eet_zasuvka != null && this.eet_zasuvka.Length > 60) {
            this.eet_zasuvka = this.eet_zasuvka.Substring(0, 60);
        }

        if (this.xio != null && this.xio.Length > 30) {
            this.xio = this.xio.Substring(0, 30);
        }

        if (this.xuo != null && this.xuo.Length > 30) {
            this.xuo = this.xuo.Substring(0, 30);
        }

    }    
}
