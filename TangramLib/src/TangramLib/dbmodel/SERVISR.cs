/*
 * Holds one record as public fields, among them ten flg flags and three more bools, all
 * non-nullable and false by default. Normalize trims the thirteen string fields to fixed lengths.
 * It leaves unchanged the bools, the int? fields (xc, xn, cas, dlzka, stav and serviskopie) and
 * the dates.
 */
namespace TangramLib.dbmodel;

using System.Data.Common;

public class SERVISR: IDTO
{
public string? xx;
public string? xh;
public int? xc;
public string? xio;
public DateTime? xid;
public string? xuo;
public DateTime? xud;
public int? xn;
public string? druh;
public DateOnly? datum;
public string? popis;
public string? poznamka;
public string? technik1;
public string? technik2;
/// <summary>
/// Normalize neither reads nor sets vybavene, fakturovat or fakturovane.
/// </summary>
public bool vybavene;
public bool fakturovat;
public bool fakturovane;
public string? sprava;
/// <summary>
/// cas, dlzka, stav and serviskopie are int? and keep any value, null or negative included, because
/// Normalize does not check them.
/// </summary>
public int? cas;
public int? dlzka;
public int? stav;
public int? serviskopie;
public string? priorita;
public bool flg0;
public bool flg1;
public bool flg2;
public bool flg3;
public bool flg4;
public bool flg5;
public bool flg6;
public bool flg7;
public bool flg8;
public bool flg9;
public string? firma;
public string? pobocka;

    public void Normalize()
    {
        if (this.xx != null && this.xx.Length > 16) {
            this.xx = this.xx.Substring(0, 16);
        }

        // xh is capped at 10, the same as SERVISH.xx and SERVISP.xh.
        if (this.xh != null && this.xh.Length > 10) {
            this.xh = this.xh.Substring(0, 10);
        }

        if (this.xio != null && this.xio.Length > 30) {
            this.xio = this.xio.Substring(0, 30);
        }

        if (this.xuo != null && this.xuo.Length > 30) {
            this.xuo = this.xuo.Substring(0, 30);
        }

        if (this.druh != null && this.druh.Length > 6) {
            this.druh = this.druh.Substring(0, 6);
        }

        if (this.popis != null && this.popis.Length > 60) {
            this.popis = this.popis.Substring(0, 60);
        }

        if (this.poznamka != null && this.poznamka.Length > 250) {
            this.poznamka = this.poznamka.Substring(0, 250);
        }

        if (this.technik1 != null && this.technik1.Length > 8) {
            this.technik1 = this.technik1.Substring(0, 8);
        }

        if (this.technik2 != null && this.technik2.Length > 8) {
            this.technik2 = this.technik2.Substring(0, 8);
        }

        // sprava and poznamka both allow 250 characters, so a 300-character sprava keeps its first
        // 250.
        if (this.sprava != null && this.sprava.Length > 250) {
            this.sprava = this.sprava.Substring(0, 250);
        }

        if (this.priorita != null && this.priorita.Length > 1) {
            this.priorita = this.priorita.Substring(0, 1);
        }

        if (this.firma != null && this.firma.Length > 10) {
            this.firma = this.firma.Substring(0, 10);
        }

        if (this.pobocka != null && this.pobocka.Length > 6) {
            this.pobocka = this.pobocka.Substring(0, 6);
        }

    }
}
