/*
 * Plain data holder for a single item row with no behavior. FavModel collects instances in its
 * Items list. Every field is nullable except Xn, an int that is zero until it is set. The date
 * fields use DateOnly, so they carry no time of day.
 */
using System;

namespace TangramAppServer.EosFav;

public class FavItemModel
{
    public string? Skladhxx;
    public string? Skladrxx;
    public string? Druhdok;
    public long? Cdok;
    public DateOnly? Datum;
    public DateOnly? D_termin;
    public string? Objcis;
    public string? Kod;
    public int Xn;
    public decimal? Mnv;
    public decimal? Cm_cenn;
    public decimal? Zlava;
    public decimal? Cm_bdph;
    public decimal? Cm_suma;
    public decimal? Sadzba_dph;
    public string? Flg_dph;
    public string? Nazov;
    public string? Mj;
    public string? Mjefa;
    public string? Part_no;
    public string? Povod;
    public string? Klasifikacia;
    public string? Colsadz;
    public string? Certifikat;
    public string? Kategoria;
    public decimal? Balenie;
    public string? ObpDruhdok;
    public long? ObpCdok;
    public string? ObpExtcis;
    public DateOnly? ObpDatum;
    public string? EdiFirma;
    public string? EdiPobocka;
    public string? Alterkod;
    public string? Barcode;
}
