/*
 * Carries one record as public fields. Its Normalize method shortens each capped string field in
 * place to a set number of leading characters and touches neither nulls nor the int and DateTime
 * fields.
 */
using System;
using TangramLib.dbmodel;

namespace TangramLib.dbmodel
{
	public class EDISPRAVYOUT : IDTO
	{
	    public string xx;
	    public string xp;
	    public string firmaxx;
	    public string odosielatel;
	    public string prijemca;
	    public string format;
	    public string modul;
	    public string obsah;
	    public string referencia;
	    public string subor;
	    public int? xc;
	    public DateTime? xid;
	    public string xio;
	    public DateTime? xud;
	    public string xuo;

		/// <summary>
		/// Follows the same scheme as EDISPRAVYIN, but adds xp and firmaxx and has referencia where
		/// that class has stav and vysledok. obsah again has no cap.
		/// </summary>
		public void Normalize()
		{
			if (this.xx != null && this.xx.Length > 16)
			{
				this.xx = this.xx.Substring(0, 16);
			}
			if (this.xp != null && this.xp.Length > 6)
			{
				this.xp = this.xp.Substring(0, 6);
			}
			if (this.firmaxx != null && this.firmaxx.Length > 17)
			{
				this.firmaxx = this.firmaxx.Substring(0, 17);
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
			// referencia and subor both stop at 200, so a 201-character value loses only its last
			// character.
			if (this.referencia != null && this.referencia.Length > 200)
			{
				this.referencia = this.referencia.Substring(0, 200);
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
