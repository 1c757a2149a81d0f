/*
 * Holds one wide record of 55 public fields and a Normalize method that trims each of the 31
 * string fields in place to its own maximum length. Normalize neither reads nor sets the decimal,
 * DateOnly, DateTime or bool fields, and it has no return value, so callers see its effect only
 * through the changed fields. Nulls stay null, and values at or below their cap stay whole.
 */
using System;
using TangramLib.dbmodel;

namespace TangramLib.dbmodel
{
	/// <summary>
	/// The sum fields come in two sets of five, sumbd through sumuhr and scmbd through scmuhr, with
	/// kurz and kurzdph between them. Nothing in this class computes one set from the other.
	/// </summary>
	public class FAP : IDTO
	{
	    public string xx;
	    public int? xc;
	    public string df;
	    public string faktc;
	    public string faktdod;
	    public string uctkod;
	    public string uctflg;
	    public string uo;
	    public string firma;
	    public string pobocka;
	    public string icdph;
	    public string uicdph;
	    public string vs;
	    public string ks;
	    public string ss;
	    public string popis;
	    public string sp_uhrady;
	    public string c_kodbuctu;
	    public string bankucet;
	    public DateOnly? d_zdanpl;
	    public DateOnly? d_prij;
	    public DateOnly? d_splatn;
	    public DateOnly? d_zauct;
	    public DateOnly? d_kurzdph;
	    public DateOnly? d_uhrad;
	    public DateOnly? d_origdod;
	    public DateOnly? kvdatum;
	    public string str;
	    public string zak;
	    public string kp;
	    public string objcis;
	    public string prilohy;
	    public decimal? sumbd;
	    public decimal? sumdan;
	    public decimal? sumzal;
	    public decimal? sumzao;
	    public decimal? sumuhr;
	    public string c;
	    public decimal? kurz;
	    public decimal? kurzdph;
	    public decimal? scmbd;
	    public decimal? scmdan;
	    public decimal? scmzal;
	    public decimal? scmzao;
	    public decimal? scmuhr;
	    public string schvalena;
	    public string xp;
	    public string xio;
	    public DateTime? xid;
	    public string xuo;
	    public DateTime? xud;
	    public string povodna;
	    /// <summary>
	    /// f_dph68 is a plain bool, so unlike the nullable fields around it, it cannot be null;
	    /// Normalize leaves it alone.
	    /// </summary>
	    public bool f_dph68;
	    public string doklad_dph53b;
	    public string efaid;
	
	    
		// Obmedzuje dĺžku polí tak aby sa zmestili do columnu v DB
		public void Normalize()
		{
			 // Every block has the same shape: skip a null, skip a value not longer than the cap,
			 // and otherwise keep the leading characters. Example: a faktc with 15 characters
			 // keeps its first 12.
			 if(this.xx != null && this.xx.Length > 16)
			 {
				 this.xx = this.xx.Substring(0, 16);
			 }
			 if(this.df != null && this.df.Length > 6)
			 {
				 this.df = this.df.Substring(0, 6);
			 }
			 if(this.faktc != null && this.faktc.Length > 12)
			 {
				 this.faktc = this.faktc.Substring(0, 12);
			 }
			 if(this.faktdod != null && this.faktdod.Length > 30)
			 {
				 this.faktdod = this.faktdod.Substring(0, 30);
			 }
			 if(this.uctkod != null && this.uctkod.Length > 6)
			 {
				 this.uctkod = this.uctkod.Substring(0, 6);
			 }
			 // uctflg, sp_uhrady and schvalena keep a single character each.
			 if(this.uctflg != null && this.uctflg.Length > 1)
			 {
				 this.uctflg = this.uctflg.Substring(0, 1);
			 }
			 if(this.uo != null && this.uo.Length > 6)
			 {
				 this.uo = this.uo.Substring(0, 6);
			 }
			 if(this.firma != null && this.firma.Length > 10)
			 {
				 this.firma = this.firma.Substring(0, 10);
			 }
			 if(this.pobocka != null && this.pobocka.Length > 6)
			 {
				 this.pobocka = this.pobocka.Substring(0, 6);
			 }
			 if(this.icdph != null && this.icdph.Length > 16)
			 {
				 this.icdph = this.icdph.Substring(0, 16);
			 }
			 if(this.uicdph != null && this.uicdph.Length > 16)
			 {
				 this.uicdph = this.uicdph.Substring(0, 16);
			 }
			 // vs may hold 30 characters, ks 4 and ss 10. Each is cut on its own, so shortening
			 // one never touches the others.
			 if(this.vs != null && this.vs.Length > 30)
			 {
				 this.vs = this.vs.Substring(0, 30);
			 }
			 if(this.ks != null && this.ks.Length > 4)
			 {
				 this.ks = this.ks.Substring(0, 4);
			 }
			 if(this.ss != null && this.ss.Length > 10)
			 {
				 this.ss = this.ss.Substring(0, 10);
			 }
			 if(this.popis != null && this.popis.Length > 250)
			 {
				 this.popis = this.popis.Substring(0, 250);
			 }
			 if(this.sp_uhrady != null && this.sp_uhrady.Length > 1)
			 {
				 this.sp_uhrady = this.sp_uhrady.Substring(0, 1);
			 }
			 if(this.c_kodbuctu != null && this.c_kodbuctu.Length > 6)
			 {
				 this.c_kodbuctu = this.c_kodbuctu.Substring(0, 6);
			 }
			 // bankucet is cut to 34 characters from the left, and spaces inside the value count
			 // toward the cap because nothing strips them first.
			 if(this.bankucet != null && this.bankucet.Length > 34)
			 {
				 this.bankucet = this.bankucet.Substring(0, 34);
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
			 if(this.objcis != null && this.objcis.Length > 20)
			 {
				 this.objcis = this.objcis.Substring(0, 20);
			 }
			 if(this.prilohy != null && this.prilohy.Length > 40)
			 {
				 this.prilohy = this.prilohy.Substring(0, 40);
			 }
			 if(this.c != null && this.c.Length > 3)
			 {
				 this.c = this.c.Substring(0, 3);
			 }
			 if(this.schvalena != null && this.schvalena.Length > 1)
			 {
				 this.schvalena = this.schvalena.Substring(0, 1);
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
			 if(this.povodna != null && this.povodna.Length > 30)
			 {
				 this.povodna = this.povodna.Substring(0, 30);
			 }
			 if(this.doklad_dph53b != null && this.doklad_dph53b.Length > 30)
			 {
				 this.doklad_dph53b = this.doklad_dph53b.Substring(0, 30);
			 }
			 // After popis, efaid has the largest cap in this class at 64 characters, so a
			 // 70-character value loses its last six.
			 if(this.efaid != null && this.efaid.Length > 64)
			 {
				 this.efaid = this.efaid.Substring(0, 64);
			 }
		}
		
	}
}
