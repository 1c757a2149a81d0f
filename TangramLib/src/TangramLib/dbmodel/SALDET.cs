/*
 * Holds one record as public fields. Normalize cuts the strings to fixed lengths and passes the
 * dates and the decimal? suma and sumacm through unchanged. For fields with the same names, the
 * limits match those in SALDO and SALPS, and salxx has the same 80-character limit as SALDO.xx. A
 * null field, or one within its limit, is left alone, so calling Normalize twice gives the same
 * result as calling it once.
 */
namespace TangramLib.dbmodel;

using System.Data.Common;

public class SALDET: IDTO
{
public string? salxx;
public string? saldo;
public string? flg_sal;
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
public string? mena;
public string? md;
/// <summary>
/// suma and sumacm are decimal? and Normalize does not change them, so a null stays null.
/// </summary>
public decimal? suma;
public decimal? sumacm;
public string? origmodul;
public string? origdoklad;
public string? origxx;

    public void Normalize()
    {
        if (this.salxx != null && this.salxx.Length > 80) {
            this.salxx = this.salxx.Substring(0, 80);
        }

        // saldo, flg_sal, and later sp_uhrady and md, are each cut to a single character.
        if (this.saldo != null && this.saldo.Length > 1) {
            this.saldo = this.saldo.Substring(0, 1);
        }

        if (this.flg_sal != null && this.flg_sal.Length > 1) {
            this.flg_sal = this.flg_sal.Substring(0, 1);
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

        if (this.vs != null && this.vs.Length > 30) {
            this.vs = this.vs.Substring(0, 30);
        }

        if (this.ss != null && this.ss.Length > 10) {
            this.ss = this.ss.Substring(0, 10);
        }

        // ks is capped at 4, so a 6-character value keeps its first 4.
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

        // bankucet is capped at 34, so a 40-character value keeps its first 34.
        if (this.bankucet != null && this.bankucet.Length > 34) {
            this.bankucet = this.bankucet.Substring(0, 34);
        }

        if (this.sp_uhrady != null && this.sp_uhrady.Length > 1) {
            this.sp_uhrady = this.sp_uhrady.Substring(0, 1);
        }

        if (this.popis != null && this.popis.Length > 60) {
            this.popis = this.popis.Substring(0, 60);
        }

        if (this.mena != null && this.mena.Length > 3) {
            this.mena = this.mena.Substring(0, 3);
        }

        if (this.md != null && this.md.Length > 1) {
            this.md = this.md.Substring(0, 1);
        }

        if (this.origmodul != null && this.origmodul.Length > 3) {
            this.origmodul = this.origmodul.Substring(0, 3);
        }

        // origdoklad is capped at 30, while origxx, checked next, is capped at 16.
        if (this.origdoklad != null && this.origdoklad.Length > 30) {
            this.origdoklad = this.origdoklad.Substring(0, 30);
        }

        if (this.origxx != null && this.origxx.Length > 16) {
            this.origxx = this.origxx.Substring(0, 16);
        }
    }
}
