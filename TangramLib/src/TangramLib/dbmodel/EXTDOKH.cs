/*
 * Holds one record as public fields and trims its strings to fixed lengths through Normalize.
 * Normalize changes the object in place and returns nothing, so callers read the fields
 * afterwards. Each of the 26 string fields has its own cap, while the int, decimal, DateOnly and
 * DateTime fields are never changed.
 */
using System;
using TangramLib.dbmodel;

namespace TangramLib.dbmodel
{
	public class EXTDOKH : IDTO
	{
	    public string xx;
	    public int? xc;
	    public string stav;
	    public string stavpopis;
	    public string pda;
	    public string sklad;
	    public string skladciel;
	    public string str;
	    public DateOnly? datum;
	    public DateOnly? termin;
	    public string typ;
	    public string druhdok;
	    public string cislo;
	    public string extcis;
	    public int? uctenka;
	    public int? uzavm;
	    public int? uzavd;
	    public string censkup;
	    public decimal? zlava;
	    public string firma;
	    public string pobocka;
	    public string nazov;
	    public string mesto;
	    public string ulica;
	    public string psc;
	    public string stat;
	    public string ico;
	    public string telefon;
	    public string poznamka;
	    public string extxx;
	    public string xp;
	    public string xio;
	    public DateTime? xid;
	    public string xuo;
	    public DateTime? xud;
	
	    
		// Obmedzuje dĺžku polí tak aby sa zmestili do columnu v DB
		public void Normalize()
		{
			 // The null test comes first, so unset fields stay null and Substring is never called
			 // on them. The strict > leaves a 16-character xx whole and cuts a 20-character one to
			 // its first 16.
			 if(this.xx != null && this.xx.Length > 16)
			 {
				 this.xx = this.xx.Substring(0, 16);
			 }
			 // stav and typ keep one character each, and an empty string passes through because
			 // its length is 0.
			 if(this.stav != null && this.stav.Length > 1)
			 {
				 this.stav = this.stav.Substring(0, 1);
			 }
			 if(this.stavpopis != null && this.stavpopis.Length > 60)
			 {
				 this.stavpopis = this.stavpopis.Substring(0, 60);
			 }
			 if(this.pda != null && this.pda.Length > 20)
			 {
				 this.pda = this.pda.Substring(0, 20);
			 }
			 // sklad and skladciel share a 3-character cap, so "ABCD" becomes "ABC" in both.
			 if(this.sklad != null && this.sklad.Length > 3)
			 {
				 this.sklad = this.sklad.Substring(0, 3);
			 }
			 if(this.skladciel != null && this.skladciel.Length > 3)
			 {
				 this.skladciel = this.skladciel.Substring(0, 3);
			 }
			 if(this.str != null && this.str.Length > 16)
			 {
				 this.str = this.str.Substring(0, 16);
			 }
			 if(this.typ != null && this.typ.Length > 1)
			 {
				 this.typ = this.typ.Substring(0, 1);
			 }
			 if(this.druhdok != null && this.druhdok.Length > 6)
			 {
				 this.druhdok = this.druhdok.Substring(0, 6);
			 }
			 if(this.cislo != null && this.cislo.Length > 20)
			 {
				 this.cislo = this.cislo.Substring(0, 20);
			 }
			 if(this.extcis != null && this.extcis.Length > 30)
			 {
				 this.extcis = this.extcis.Substring(0, 30);
			 }
			 if(this.censkup != null && this.censkup.Length > 6)
			 {
				 this.censkup = this.censkup.Substring(0, 6);
			 }
			 if(this.firma != null && this.firma.Length > 10)
			 {
				 this.firma = this.firma.Substring(0, 10);
			 }
			 if(this.pobocka != null && this.pobocka.Length > 6)
			 {
				 this.pobocka = this.pobocka.Substring(0, 6);
			 }
			 // nazov allows 100 here, but the same field name is capped at 40 in EDIPOSKYTOVATEL
			 // and 200 in EXTDOKR, so limits cannot be copied between classes.
			 if(this.nazov != null && this.nazov.Length > 100)
			 {
				 this.nazov = this.nazov.Substring(0, 100);
			 }
			 if(this.mesto != null && this.mesto.Length > 40)
			 {
				 this.mesto = this.mesto.Substring(0, 40);
			 }
			 if(this.ulica != null && this.ulica.Length > 40)
			 {
				 this.ulica = this.ulica.Substring(0, 40);
			 }
			 if(this.psc != null && this.psc.Length > 8)
			 {
				 this.psc = this.psc.Substring(0, 8);
			 }
			 // stat keeps two characters; a longer value keeps its first two, and nothing checks
			 // what they are.
			 if(this.stat != null && this.stat.Length > 2)
			 {
				 this.stat = this.stat.Substring(0, 2);
			 }
			 if(this.ico != null && this.ico.Length > 10)
			 {
				 this.ico = this.ico.Substring(0, 10);
			 }
			 if(this.telefon != null && this.telefon.Length > 30)
			 {
				 this.telefon = this.telefon.Substring(0, 30);
			 }
			 // poznamka has the longest cap in this class, 250 characters.
			 if(this.poznamka != null && this.poznamka.Length > 250)
			 {
				 this.poznamka = this.poznamka.Substring(0, 250);
			 }
			 // extxx shares the 16-character cap with xx.
			 if(this.extxx != null && this.extxx.Length > 16)
			 {
				 this.extxx = this.extxx.Substring(0, 16);
			 }
			 if(this.xp != null && this.xp.Length > 6)
			 {
				 this.xp = this.xp.Substring(0, 6);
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
