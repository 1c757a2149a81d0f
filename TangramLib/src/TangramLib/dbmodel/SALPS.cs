/*
 * Holds one record as public fields: xc, xio, xid, xuo and xud, then uo, then the same fields that
 * SALDET carries from ucet through origxx. Normalize trims the twenty-one string fields to fixed
 * lengths, which match SALDET's for the shared names. Nulls, values within their limit, the dates,
 * suma, sumacm, xc and the DateTime? fields stay unchanged.
 */
namespace TangramLib.dbmodel;

using System.Data.Common;

public class SALPS: IDTO
{
public string? xx;
public int? xc;
public string? xio;
public DateTime? xid;
public string? xuo;
public DateTime? xud;
public string? uo;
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
/// suma and sumacm are decimal? and pass through Normalize unchanged, null included.
/// </summary>
public decimal? suma;
public decimal? sumacm;
public string? origmodul;
public string? origdoklad;
public string? origxx;

    public void Normalize()
    {
        // xx here is capped at 16, unlike the 80 allowed for SALDO.xx and SALDET.salxx.
        if (this.xx != null && this.xx.Length > 16) {
            this.xx = this.xx.Substring(0, 16);
        }

        if (this.xio != null && this.xio.Length > 30) {
            this.xio = this.xio.Substring(0, 30);
        }

        if (this.xuo != null && this.xuo.Length > 30) {
            this.xuo = this.xuo.Substring(0, 30);
        }

        // uo is capped at 6, so a 9-character value keeps its first 6.
        if (this.uo != null && this.uo.Length > 6) {
            this.uo = this.uo.Substring(0, 6);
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

        // bankucet allows 34 characters, so a 40-character value keeps its first 34.
        if (this.bankucet != null && this.bankucet.Length > 34) {
            this.bankucet = this.bankucet.Substring(0, 34);
        }

        // sp_uhrady, and md a few checks later, keep at most one character each.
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

        // origdoklad shares the 30-character limit of xio and xuo, and origxx, checked next,
        // shares the 16-character limit of xx.
        if (this.origdoklad != null && this.origdoklad.Length > 30) {
            this.origdoklad = this.origdoklad.Substring(0, 30);
        }

        if (this.origxx != null && this.origxx.Length > 16) {
            this.origxx = this.origxx.Substring(0, 16);
        }

    }    
}
