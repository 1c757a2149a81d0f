/*
 * Holds one record as public fields: strings, DateOnly? dates, the bool flg_par and four decimal?
 * fields, msumauc, dsumauc, msumacm and dsumacm. Normalize caps each of the nineteen string fields
 * at a fixed length. It leaves null or shorter values, the decimal? fields, the dates and flg_par
 * as they are.
 */
namespace TangramLib.dbmodel;

using System.Data.Common;

public class SALDO: IDTO
{
public string? xx;
public string? ucet;
public string? firma;
public string? pobocka;
public string? vs;
public string? ss;
public string? ks;
public string? str;
public string? zak;
public string? kp;
public DateOnly? datum;
public DateOnly? splatnost;
public string? bankucet;
public string? sp_uhrady;
public string? popis;
/// <summary>
/// flg_par is a non-nullable bool and defaults to false.
/// </summary>
public bool flg_par;
public string? saldo;
public string? mena;
/// <summary>
/// Normalize does not round or limit any of the four decimal? fields.
/// </summary>
public decimal? msumauc;
public decimal? dsumauc;
public decimal? msumacm;
public decimal? dsumacm;
public string? origmodul;
public string? origdoklad;
public string? origxx;
public DateOnly? d_uhrad;
public string? errortext;

    public void Normalize()
    {
        // xx here allows 80 characters, the same as salxx in SALDET, and far more than the 16 that
        // most classes here use for xx.
        if (this.xx != null && this.xx.Length > 80) {
            this.xx = this.xx.Substring(0, 80);
        }

        if (this.ucet != null && this.ucet.Length > 12) {
            this.ucet = this.ucet.Substring(0, 12);
        }

        if (this.firma != null && this.firma.Length > 10) {
            this.firma = this.firma.Substring(0, 10);
        }

        if (this.pobocka != null && this.pobocka.Length > 6) {
            this.pobocka = this.pobocka.Substring(0, 6);
        }

        // vs is capped at 30, ss at 10 and ks at 4, so for example a 12-character ss keeps its
        // first 10.
        if (this.vs != null && this.vs.Length > 30) {
            this.vs = this.vs.Substring(0, 30);
        }

        if (this.ss != null && this.ss.Length > 10) {
            this.ss = this.ss.Substring(0, 10);
        }

        if (this.ks != null && this.ks.Length > 4) {
            this.ks = this.ks.Substring(0, 4);
        }

        if (this.str != null && this.str.Length > 16) {
            this.str = this.str.Substring(0, 16);
        }

        if (this.zak != null && this.zak.Length > 16) {
            this.zak = this.zak.Substring(0, 16);
        }

        if (this.kp != null && this.kp.Length > 16) {
            this.kp = this.kp.Substring(0, 16);
        }

        if (this.bankucet != null && this.bankucet.Length > 34) {
            this.bankucet = this.bankucet.Substring(0, 34);
        }

        if (this.sp_uhrady != null && this.sp_uhrady.Length > 1) {
            this.sp_uhrady = this.sp_uhrady.Substring(0, 1);
        }

        if (this.popis != null && this.popis.Length > 60) {
            this.popis = this.popis.Substring(0, 60);
        }

        if (this.saldo != null && this.saldo.Length > 1) {
            this.saldo = this.saldo.Substring(0, 1);
        }

        if (this.mena != null && this.mena.Length > 3) {
            this.mena = this.mena.Substring(0, 3);
        }

        if (this.origmodul != null && this.origmodul.Length > 3) {
            this.origmodul = this.origmodul.Substring(0, 3);
        }

        if (this.origdoklad != null && this.origdoklad.Length > 30) {
            this.origdoklad = this.origdoklad.Substring(0, 30);
        }

        if (this.origxx != null && this.origxx.Length > 16) {
            this.origxx = this.origxx.Substring(0, 16);
        }

        // errortext is capped at 30, so a longer value keeps only its first 30 characters.
        if (this.errortext != null && this.errortext.Length > 30) {
            this.errortext = this.errortext.Substring(0, 30);
        }

    }
}
