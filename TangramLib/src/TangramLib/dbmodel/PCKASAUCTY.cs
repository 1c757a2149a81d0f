/*
 * Holds one record as public fields: a group of h_-prefixed fields, then a group of unprefixed
 * ones such as xn, kod and mn. Normalize trims every string field to its own fixed length. The
 * int?, decimal?, DateTime?, DateOnly? and bool fields, mn and zmazane among them, pass through
 * unchanged.
 */
namespace TangramLib.dbmodel;

using System.Data.Common;

public class PCKASAUCTY: IDTO
{
public int? h_ucet;
public string? h_zaktyp;
public string? h_zakaznik;
public string? h_zakmeno;
public string? h_kasa;
public string? h_pokladnik;
public string? h_poznamka;
public string? xx;
public int? xn;
public DateTime? xd;
public string? kod;
public decimal? mn;
/// <summary>
/// zmazane is a non-nullable bool and stays false until it is set.
/// </summary>
public bool zmazane;
public string? vyr_cislo;
public DateOnly? zaruka;
public string? poznamka;
public string? znazov;
public string? predavac;
public int? blok;
public string? vazba;

    public void Normalize()
    {
        // h_zaktyp, and vazba further down, each keep at most one character, so any longer value
        // is reduced to its first character.
        if (this.h_zaktyp != null && this.h_zaktyp.Length > 1) {
            this.h_zaktyp = this.h_zaktyp.Substring(0, 1);
        }

        // h_zakaznik is capped at 17, so an 18-character value loses only its last character.
        if (this.h_zakaznik != null && this.h_zakaznik.Length > 17) {
            this.h_zakaznik = this.h_zakaznik.Substring(0, 17);
        }

        if (this.h_zakmeno != null && this.h_zakmeno.Length > 120) {
            this.h_zakmeno = this.h_zakmeno.Substring(0, 120);
        }

        if (this.h_kasa != null && this.h_kasa.Length > 6) {
            this.h_kasa = this.h_kasa.Substring(0, 6);
        }

        if (this.h_pokladnik != null && this.h_pokladnik.Length > 30) {
            this.h_pokladnik = this.h_pokladnik.Substring(0, 30);
        }

        if (this.h_poznamka != null && this.h_poznamka.Length > 250) {
            this.h_poznamka = this.h_poznamka.Substring(0, 250);
        }

        if (this.xx != null && this.xx.Length > 16) {
            this.xx = this.xx.Substring(0, 16);
        }

        if (this.kod != null && this.kod.Length > 20) {
            this.kod = this.kod.Substring(0, 20);
        }

        if (this.vyr_cislo != null && this.vyr_cislo.Length > 50) {
            this.vyr_cislo = this.vyr_cislo.Substring(0, 50);
        }

        if (this.poznamka != null && this.poznamka.Length > 250) {
            this.poznamka = this.poznamka.Substring(0, 250);
        }

        // znazov allows 200 characters, while h_poznamka and poznamka allow 250.
        if (this.znazov != null && this.znazov.Length > 200) {
            this.znazov = this.znazov.Substring(0, 200);
        }

        if (this.predavac != null && this.predavac.Length > 8) {
            this.predavac = this.predavac.Substring(0, 8);
        }

        if (this.vazba != null && this.vazba.Length > 1) {
            this.vazba = this.vazba.Substring(0, 1);
        }

    }
}
