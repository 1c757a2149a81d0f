/*
 * Holds one record as public fields, with five flg flags and neaktivna as non-nullable bools that
 * default to false. Normalize trims the thirteen string fields to fixed lengths and leaves the
 * flags, mnozstvo and the date fields unchanged.
 */
namespace TangramLib.dbmodel;

using System.Data.Common;

public class SERVISH: IDTO
{
public string? xx;
public int? xc;
public string? xio;
public DateTime? xid;
public string? xuo;
public DateTime? xud;
public string? nazov;
public string? druh;
public string? znacka;
public string? model;
public string? serialno;
public string? firma;
public string? pobocka;
public string? priorita;
public DateOnly? d_odovzd;
public DateOnly? d_zaruka;
public int? mnozstvo;
public string? technik;
public string? poznamka;
public bool flg1;
public bool flg2;
public bool flg3;
public bool flg4;
public bool flg5;
public bool neaktivna;

    public void Normalize()
    {
        // xx here is capped at 10, the same limit that SERVISP and SERVISR apply to their xh
        // field.
        if (this.xx != null && this.xx.Length > 10) {
            this.xx = this.xx.Substring(0, 10);
        }

        if (this.xio != null && this.xio.Length > 30) {
            this.xio = this.xio.Substring(0, 30);
        }

        if (this.xuo != null && this.xuo.Length > 30) {
            this.xuo = this.xuo.Substring(0, 30);
        }

        if (this.nazov != null && this.nazov.Length > 40) {
            this.nazov = this.nazov.Substring(0, 40);
        }

        if (this.druh != null && this.druh.Length > 6) {
            this.druh = this.druh.Substring(0, 6);
        }

        // znacka is capped at 10, model at 10 and serialno at 20, so for example a 12-character
        // model keeps its first 10.
        if (this.znacka != null && this.znacka.Length > 10) {
            this.znacka = this.znacka.Substring(0, 10);
        }

        if (this.model != null && this.model.Length > 10) {
            this.model = this.model.Substring(0, 10);
        }

        if (this.serialno != null && this.serialno.Length > 20) {
            this.serialno = this.serialno.Substring(0, 20);
        }

        if (this.firma != null && this.firma.Length > 10) {
            this.firma = this.firma.Substring(0, 10);
        }

        if (this.pobocka != null && this.pobocka.Length > 6) {
            this.pobocka = this.pobocka.Substring(0, 6);
        }

        // priorita keeps at most one character, as in POSTA and SERVISR.
        if (this.priorita != null && this.priorita.Length > 1) {
            this.priorita = this.priorita.Substring(0, 1);
        }

        // technik is capped at 8, the same as technik1 and technik2 in SERVISR.
        if (this.technik != null && this.technik.Length > 8) {
            this.technik = this.technik.Substring(0, 8);
        }

        if (this.poznamka != null && this.poznamka.Length > 250) {
            this.poznamka = this.poznamka.Substring(0, 250);
        }

    }
}
