/*
 * Holds one record as public fields, many of them nullable decimals plus two DateOnly fields. Its
 * Normalize method shortens the 17 string fields in place to fixed lengths. Normalize reads and
 * writes only this object's own fields, so it can run at any point once the strings are set.
 */
using System;
using TangramLib.dbmodel;

namespace TangramLib.dbmodel
{
	public class EXTDOKR : IDTO
	{
	    public string xx;
	    public int? xc;
	    public string xh;
	    public int? xn;
	    public string kod;
	    public string nazov;
	    public decimal? mn;
	    public decimal? bal;
	    public int? balenie;
	    public string mj;
	    public string akcia;
	    public decimal? dph;
	    public decimal? cennbd;
	    public decimal? cennsd;
	    public decimal? cenabd;
	    public decimal? cenasd;
	    public decimal? zlava;
	    public decimal? cenazlavbd;
	    public decimal? cenazlavsd;
	    public string miesto;
	    public string sarza;
	    public DateOnly? d_spotreba;
	    public DateOnly? d_vyroba;
	    public string sscc;
	    public string poznamka;
	    public string objcis;
	    public string obvxx;
	    public string str;
	    public string zak;
	    public string kp;
	    public string xio;
	    public DateTime? xid;
	    public string xuo;
	    public DateTime? xud;
	
	    
		// Obmedzuje dĺžku polí tak aby sa zmestili do columnu v DB
		public void Normalize()
		{
			 // xx and xh both stop at 16 characters, as do miesto, objcis, obvxx, str, zak and kp
			 // further down. A null field is skipped rather than replaced.
			 if(this.xx != null && this.xx.Length > 16)
			 {
				 this.xx = this.xx.Substring(0, 16);
			 }
			 if(this.xh != null && this.xh.Length > 16)
			 {
				 this.xh = this.xh.Substring(0, 16);
			 }
			 if(this.kod != null && this.kod.Length > 20)
			 {
				 this.kod = this.kod.Substring(0, 20);
			 }
			 // nazov gets 200 here, which is larger than in EXTDOKH, where it is capped at 100.
			 if(this.nazov != null && this.nazov.Length > 200)
			 {
				 this.nazov = this.nazov.Substring(0, 200);
			 }
			 // mj keeps three characters, so a four-character value loses its last one.
			 if(this.mj != null && this.mj.Length > 3)
			 {
				 this.mj = this.mj.Substring(0, 3);
			 }
			 if(this.akcia != null && this.akcia.Length > 8)
			 {
				 this.akcia = this.akcia.Substring(0, 8);
			 }
			 if(this.miesto != null && this.miesto.Length > 16)
			 {
				 this.miesto = this.miesto.Substring(0, 16);
			 }
			 if(this.sarza != null && this.sarza.Length > 20)
			 {
				 this.sarza = this.sarza.Substring(0, 20);
			 }
			 // sscc keeps its first 18 characters, so a 20-character value drops the last two.
			 if(this.sscc != null && this.sscc.Length > 18)
			 {
				 this.sscc = this.sscc.Substring(0, 18);
			 }
			 if(this.poznamka != null && this.poznamka.Length > 250)
			 {
				 this.poznamka = this.poznamka.Substring(0, 250);
			 }
			 // objcis is capped at 16 here but at 20 in FAP, so the same name does not imply the
			 // same limit.
			 if(this.objcis != null && this.objcis.Length > 16)
			 {
				 this.objcis = this.objcis.Substring(0, 16);
			 }
			 if(this.obvxx != null && this.obvxx.Length > 16)
			 {
				 this.obvxx = this.obvxx.Substring(0, 16);
			 }
			 if(this.str != null && this.str.Length > 16)
			 {
				 this.str = this.str.Substring(0, 16);
			 }
			 if(this.zak != null && this.zak.Length > 16)
			 {
				 this.zak = this.zak.Substring(0, 16);
			 }
			 if(this.kp != null && this.kp.Length > 16)
			 {
				 this.kp = this.kp.Substring(0, 16);
			 }
			 if(this.xio != null && this.xio.Length > 30)
			 {
				 this.xio = this.xio.Substring(0, 30);
			 }
			 if(this.xuo != null && this.xuo.Length > 30)
			 {
				 this.xuo = this.xuo.Substring(0, 30);
			 }
		}
		
	}
}
