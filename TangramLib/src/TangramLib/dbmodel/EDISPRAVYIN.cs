/*
 * Holds one record as public fields, with a Normalize method that cuts each listed string field in
 * place down to its fixed maximum length; null, short and non-string fields stay as they are.
 */
using System;
using TangramLib.dbmodel;

namespace TangramLib.dbmodel
{
	public class EDISPRAVYIN : IDTO
	{
	    public string xx;
	    public string odosielatel;
	    public string prijemca;
	    public string format;
	    public string modul;
	    public string obsah;
	    public string stav;
	    public string vysledok;
	    public string subor;
	    public int? xc;
	    public DateTime? xid;
	    public string xio;
	    public DateTime? xud;
	    public string xuo;

		/// <summary>
		/// obsah is the one string field left out, so it keeps any length, while vysledok allows
		/// the most at 2000 characters.
		/// </summary>
		public void Normalize()
		{
			if (this.xx != null && this.xx.Length > 16)
			{
				this.xx = this.xx.Substring(0, 16);
			}
			if (this.odosielatel != null && this.odosielatel.Length > 17)
			{
				this.odosielatel = this.odosielatel.Substring(0, 17);
			}
			if (this.prijemca != null && this.prijemca.Length > 17)
			{
				this.prijemca = this.prijemca.Substring(0, 17);
			}
			if (this.format != null && this.format.Length > 10)
			{
				this.format = this.format.Substring(0, 10);
			}
			if (this.modul != null && this.modul.Length > 20)
			{
				this.modul = this.modul.Substring(0, 20);
			}
			// stav keeps one character, so a value such as "AB" becomes "A".
			if (this.stav != null && this.stav.Length > 1)
			{
				this.stav = this.stav.Substring(0, 1);
			}
			if (this.vysledok != null && this.vysledok.Length > 2000)
			{
				this.vysledok = this.vysledok.Substring(0, 2000);
			}
			if (this.subor != null && this.subor.Length > 200)
			{
				this.subor = this.subor.Substring(0, 200);
			}
			if (this.xio != null && this.xio.Length > 30)
			{
				this.xio = this.xio.Substring(0, 30);
			}
			if (this.xuo != null && this.xuo.Length > 30)
			{
				this.xuo = this.xuo.Substring(0, 30);
			}
		}
	}
}
