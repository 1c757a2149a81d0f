/*
 * Holds one record as public fields, many of them nullable decimals plus three nullable ints, and
 * a Normalize method that cuts each of the 17 string fields in place to a fixed length. The class
 * has no DateTime or DateOnly fields and imports no System namespace.
 */
using TangramLib.dbmodel;

namespace TangramLib.dbmodel
{
	public class FAPROZUCT : IDTO
	{
	    public string xh;
	    public int? xn;
	    public string typ;
	    public decimal? scmbd;
	    public decimal? sumbd;
	    public decimal? sumbduct;
	    public decimal? scmdan;
	    public decimal? sumdan;
	    public decimal? sumzal;
	    public decimal? scmzal;
	    public decimal? sumsal;
	    public decimal? scmsal;
	    public string mena;
	    public string dphtyp;
	    public string kvoddiel;
	    public decimal? kvsumdan;
	    public string kvtd;
	    public int? percnz;
	    public int? percnd;
	    public string ucet;
	    public string str;
	    public string zak;
	    public string kp;
	    public string firma;
	    public string pobocka;
	    public string vs;
	    public string ss;
	    public string popis;
	    public string skladhxx;
	    /// <summary>
	    /// f_strana is a non-nullable bool, so a new instance starts with false, and Normalize
	    /// never changes it.
	    /// </summary>
	    public bool f_strana;
	    public string invcis;
	
	    
		// Obmedzuje dĺžku polí tak aby sa zmestili do columnu v DB
		public void Normalize()
		{
			 // The class has no xx or xio field, so the checks begin with xh at 16 characters; a
			 // 20-character xh keeps its first 16.
			 if(this.xh != null && this.xh.Length > 16)
			 {
				 this.xh = this.xh.Substring(0, 16);
			 }
			 if(this.typ != null && this.typ.Length > 1)
			 {
				 this.typ = this.typ.Substring(0, 1);
			 }
			 if(this.mena != null && this.mena.Length > 3)
			 {
				 this.mena = this.mena.Substring(0, 3);
			 }
			 if(this.dphtyp != null && this.dphtyp.Length > 6)
			 {
				 this.dphtyp = this.dphtyp.Substring(0, 6);
			 }
			 // kvoddiel and kvtd keep two characters, typ keeps one and mena keeps three.
			 if(this.kvoddiel != null && this.kvoddiel.Length > 2)
			 {
				 this.kvoddiel = this.kvoddiel.Substring(0, 2);
			 }
			 if(this.kvtd != null && this.kvtd.Length > 2)
			 {
				 this.kvtd = this.kvtd.Substring(0, 2);
			 }
			 if(this.ucet != null && this.ucet.Length > 12)
			 {
				 this.ucet = this.ucet.Substring(0, 12);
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
			 if(this.firma != null && this.firma.Length > 10)
			 {
				 this.firma = this.firma.Substring(0, 10);
			 }
			 if(this.pobocka != null && this.pobocka.Length > 6)
			 {
				 this.pobocka = this.pobocka.Substring(0, 6);
			 }
			 if(this.vs != null && this.vs.Length > 30)
			 {
				 this.vs = this.vs.Substring(0, 30);
			 }
			 if(this.ss != null && this.ss.Length > 10)
			 {
				 this.ss = this.ss.Substring(0, 10);
			 }
			 if(this.popis != null && this.popis.Length > 250)
			 {
				 this.popis = this.popis.Substring(0, 250);
			 }
			 // skladhxx and invcis keep at most 16 characters, like str, zak and kp, and a null
			 // value is left as null.
			 if(this.skladhxx != null && this.skladhxx.Length > 16)
			 {
				 this.skladhxx = this.skladhxx.Substring(0, 16);
			 }
			 if(this.invcis != null && this.invcis.Length > 16)
			 {
				 this.invcis = this.invcis.Substring(0, 16);
			 }
		}
		
	}
}
