/*
 * Holds one record as public fields: mostly decimal? values such as pocstav, sumacm, kurz and the
 * s-prefixed fields, plus string codes and dates. Normalize only trims the twelve string fields to
 * fixed lengths. It does not round or check any decimal? value, and it leaves flgimport, the dates
 * and the int? fields as they are.
 */
namespace TangramLib.dbmodel;

using System.Data.Common;

public class PDRIADKY: IDTO
{
public string? xx;
public int? xc;
public string? xio;
public DateTime? xid;
public string? xuo;
public DateTime? xud;
public string? hbi;
public DateOnly? datum;
public string? druhdok;
public string? kategoria;
public int? cdok;
public int? xn;
public string? origmodul;
public string? origxx;
public string? origdoklad;
public string? str;
/// <summary>
/// The decimal? fields from pocstav through sppv can each be null on their own, and Normalize
/// applies no scale or range limit to any of them.
/// </summary>
public decimal? pocstav;
public decimal? sumacm;
public string? mena;
public decimal? kurz;
public string? popis;
public decimal? szpt;
public decimal? szpv;
public decimal? szps;
public decimal? szpi;
public decimal? snpz;
public decimal? snpd;
public decimal? snpv;
public decimal? snpi;
public decimal? szvm;
public decimal? szvt;
public decimal? szvz;
public decimal? szvf;
public decimal? szvr;
public decimal? szvs;
public decimal? szvi;
public decimal? snvm;
public decimal? snvp;
public decimal? snvd;
public decimal? snvr;
public decimal? snvi;
public decimal? sppp;
public decimal? sppv;
public bool flgimport;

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

        // hbi, and kategoria a few checks later, each keep at most one character.
        if (this.hbi != null && this.hbi.Length > 1) {
            this.hbi = this.hbi.Substring(0, 1);
        }

        if (this.druhdok != null && this.druhdok.Length > 6) {
            this.druhdok = this.druhdok.Substring(0, 6);
        }

        if (this.kategoria != null && this.kategoria.Length > 1) {
            this.kategoria = this.kategoria.Substring(0, 1);
        }

        if (this.origmodul != null && this.origmodul.Length > 3) {
            this.origmodul = this.origmodul.Substring(0, 3);
        }

        // origxx shares the 16-character limit of xx. origdoklad, checked next, is capped at 30,
        // so a 35-character value keeps its first 30.
        if (this.origxx != null && this.origxx.Length > 16) {
            this.origxx = this.origxx.Substring(0, 16);
        }

        if (this.origdoklad != null && this.origdoklad.Length > 30) {
            this.origdoklad = this.origdoklad.Substring(0, 30);
        }

        if (this.str != null && this.str.Length > 16) {
            this.str = this.str.Substring(0, 16);
        }

        if (this.mena != null && this.mena.Length > 3) {
            this.mena = this.mena.Substring(0, 3);
        }

        if (this.popis != null && this.popis.Length > 60) {
            this.popis = this.popis.Substring(0, 60);
        }

    }
}
