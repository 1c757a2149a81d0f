/*
 * Holds one record as public fields. Normalize trims each of the seventeen string fields to its
 * own fixed length, from one character for pv and priorita up to 250 for poznamka. Null strings
 * and those within their limit are left alone. evcis, xc, the DateTime? and DateOnly? fields and
 * b_termin are never changed.
 */
namespace TangramLib.dbmodel;

using System.Data.Common;

public class POSTA: IDTO
{
public string? xx;
public int? xc;
public string? xio;
public DateTime? xid;
public string? xuo;
public DateTime? xud;
public int? evcis;
public DateOnly? datum;
public string? pv;
public string? firma;
public string? pobocka;
public string? referent;
public string? spis;
public string? druh;
public string? priorita;
public string? vecskup;
public string? regzn;
public string? vec;
public string? prilohy;
public string? poznamka;
public string? vybavuje;
public DateOnly? d_termin;
public DateOnly? d_prevzal;
public DateOnly? d_vybavene;
/// <summary>
/// b_termin is a non-nullable bool that defaults to false, and it is a field separate from the
/// nullable d_termin date.
/// </summary>
public bool b_termin;
public string? cdoruc;

    public void Normalize()
    {
        if (this.xx != null && this.xx.Length > 16) {
            this.xx = this.xx.Substring(0, 16);
        }

        if (this.xio != null && this.xio.Length > 30) {
            this.xio = this.xio.Substring(0, 30);
        }

        if (this.xuo != null && this.xuo.Length > 30) {
            this.xuo = this.xuo.Substring(0, 30);
        }

        // pv keeps at most one character, so a two-letter value is cut to its first letter.
        if (this.pv != null && this.pv.Length > 1) {
            this.pv = this.pv.Substring(0, 1);
        }

        // firma is capped at 10 and pobocka, next, at 6. These are the same limits that SALDET,
        // SALDO, SALPS, SERVISH and SERVISR use for their fields of these names.
        if (this.firma != null && this.firma.Length > 10) {
            this.firma = this.firma.Substring(0, 10);
        }

        if (this.pobocka != null && this.pobocka.Length > 6) {
            this.pobocka = this.pobocka.Substring(0, 6);
        }

        if (this.referent != null && this.referent.Length > 30) {
            this.referent = this.referent.Substring(0, 30);
        }

        if (this.spis != null && this.spis.Length > 10) {
            this.spis = this.spis.Substring(0, 10);
        }

        if (this.druh != null && this.druh.Length > 6) {
            this.druh = this.druh.Substring(0, 6);
        }

        if (this.priorita != null && this.priorita.Length > 1) {
            this.priorita = this.priorita.Substring(0, 1);
        }

        if (this.vecskup != null && this.vecskup.Length > 8) {
            this.vecskup = this.vecskup.Substring(0, 8);
        }

        if (this.regzn != null && this.regzn.Length > 8) {
            this.regzn = this.regzn.Substring(0, 8);
        }

        if (this.vec != null && this.vec.Length > 60) {
            this.vec = this.vec.Substring(0, 60);
        }

        if (this.prilohy != null && this.prilohy.Length > 60) {
            this.prilohy = this.prilohy.Substring(0, 60);
        }

        if (this.poznamka != null && this.poznamka.Length > 250) {
            this.poznamka = this.poznamka.Substring(0, 250);
        }

        if (this.vybavuje != null && this.vybavuje.Length > 10) {
            this.vybavuje = this.vybavuje.Substring(0, 10);
        }

        // cdoruc is capped at 25, so a 30-character value keeps its first 25.
        if (this.cdoruc != null && this.cdoruc.Length > 25) {
            this.cdoruc = this.cdoruc.Substring(0, 25);
        }

    }
}
