/*
 * Holds one record as public fields and a Normalize method that shortens each of its 16 string
 * fields in place to a set length; the four nullable decimals and xid are left unchanged. Each
 * check stands alone, so the order of the blocks does not matter.
 */
using System;
using TangramLib.dbmodel;

namespace TangramLib.dbmodel
{
	public class FAPITEMS : IDTO
	{
	    public string xx;
	    public string xh;
	    public string xio;
	    public DateTime? xid;
	    public string id;
	    public string note;
	    public decimal? qty;
	    public string unit;
	    public decimal? amount;
	    public decimal? price;
	    public string acref;
	    public string ordref;
	    public string itemdesc;
	    public string itemname;
	    public string itembuyid;
	    public string itemsellid;
	    public string itemstdid;
	    public string itemcountry;
	    public string itemtaxid;
	    public decimal? itemtaxperc;
	    public string itemattr;
	
	    
		// Obmedzuje dĺžku polí tak aby sa zmestili do columnu v DB
		public void Normalize()
		{
			 // A null value is skipped, and one at or below 64 characters is kept whole, while a
			 // 70-character xx becomes its first 64.
			 if(this.xx != null && this.xx.Length > 64)
			 {
				 this.xx = this.xx.Substring(0, 64);
			 }
			 if(this.xh != null && this.xh.Length > 16)
			 {
				 this.xh = this.xh.Substring(0, 16);
			 }
			 if(this.xio != null && this.xio.Length > 30)
			 {
				 this.xio = this.xio.Substring(0, 30);
			 }
			 if(this.id != null && this.id.Length > 32)
			 {
				 this.id = this.id.Substring(0, 32);
			 }
			 if(this.note != null && this.note.Length > 200)
			 {
				 this.note = this.note.Substring(0, 200);
			 }
			 if(this.unit != null && this.unit.Length > 6)
			 {
				 this.unit = this.unit.Substring(0, 6);
			 }
			 if(this.acref != null && this.acref.Length > 64)
			 {
				 this.acref = this.acref.Substring(0, 64);
			 }
			 if(this.ordref != null && this.ordref.Length > 64)
			 {
				 this.ordref = this.ordref.Substring(0, 64);
			 }
			 if(this.itemdesc != null && this.itemdesc.Length > 200)
			 {
				 this.itemdesc = this.itemdesc.Substring(0, 200);
			 }
			 if(this.itemname != null && this.itemname.Length > 200)
			 {
				 this.itemname = this.itemname.Substring(0, 200);
			 }
			 // itembuyid, itemsellid and itemstdid share the 32-character cap used for id.
			 if(this.itembuyid != null && this.itembuyid.Length > 32)
			 {
				 this.itembuyid = this.itembuyid.Substring(0, 32);
			 }
			 if(this.itemsellid != null && this.itemsellid.Length > 32)
			 {
				 this.itemsellid = this.itemsellid.Substring(0, 32);
			 }
			 if(this.itemstdid != null && this.itemstdid.Length > 32)
			 {
				 this.itemstdid = this.itemstdid.Substring(0, 32);
			 }
			 // itemcountry keeps three characters and itemtaxid two, and the code does not check
			 // what the remaining characters are.
			 if(this.itemcountry != null && this.itemcountry.Length > 3)
			 {
				 this.itemcountry = this.itemcountry.Substring(0, 3);
			 }
			 if(this.itemtaxid != null && this.itemtaxid.Length > 2)
			 {
				 this.itemtaxid = this.itemtaxid.Substring(0, 2);
			 }
			 // itemattr allows 250 characters, more than any other field here, while note,
			 // itemdesc and itemname stop at 200.
			 if(this.itemattr != null && this.itemattr.Length > 250)
			 {
				 this.itemattr = this.itemattr.Substring(0, 250);
			 }
		}
		
	}
}
