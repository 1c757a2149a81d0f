/*
 * Holds one record as public fields, mostly strings, and offers Normalize, which shortens in place
 * each string field that is longer than its fixed limit to that many leading characters. The class
 * keeps no state beyond its fields and calls nothing else. Normalize should run after the fields
 * are filled, since a later assignment can exceed a limit again. Null and short values pass
 * through unchanged, and the nullable int and DateTime fields are never touched.
 */
using System;
using TangramLib.dbmodel;

namespace TangramLib.dbmodel
{
	/// <summary>
	/// Export fields come in nine kinds, each with a folder field and a prefix field sharing the
	/// same middle part, plus one shared extension. The import side has only four folder fields and
	/// one extension, and no prefixes.
	/// </summary>
	public class EDIPOSKYTOVATEL : IDTO
	{
	    public string xx;
	    public string nazov;
	    public int? xc;
	    public string xio;
	    public DateTime? xid;
	    public string xuo;
	    public DateTime? xud;
	    public string f_adrsubjekt;
	    public string f_adrtypexportu;
	    public string f_eanident;
	    public string exp_pripona;            // Prípona exportovaného súboru
	    public string exp_invoicadr;          // Adresár pre súbory
	    public string exp_desadvadr;          // Adresár pre súbory
	    public string exp_ordersadr;          // Adresár pre súbory
	    public string exp_recadvadr;          // Adresár pre súbory
	    public string exp_retannadr;          // Adresár pre súbory
	    public string exp_remadvadr;          // Adresár pre súbory
	    public string exp_aperakadr;          // Adresár pre súbory
	    public string exp_comdisadr;          // Adresár pre súbory
	    public string exp_ordrspadr;          // Adresár pre súbory
	    public string exp_invoicprefix;       // Prefix exportovaných súborov
	    public string exp_desadvprefix;       // Prefix exportovaných súborov
	    public string exp_ordersprefix;       // Prefix exportovaných súborov
	    public string exp_recadvprefix;       // Prefix exportovaných súborov
	    public string exp_retannprefix;       // Prefix exportovaných súborov
	    public string exp_remadvprefix;       // Prefix exportovaných súborov
	    public string exp_aperakprefix;       // Prefix exportovaných súborov
	    public string exp_comdisprefix;       // Prefix exportovaných súborov
	    public string exp_ordrspprefix;       // Prefix exportovaných súborov
	    public string imp_pripona;            // Prípona importovaných súborov
	    public string imp_invoicadr;          // Adresár pre importované súbory
	    public string imp_desadvadr;          // Adresár pre importované súbory
	    public string imp_ordersadr;          // Adresár pre importované súbory
	    public string imp_remadvadr;          // Adresár pre importované súbory

		/// <summary>
		/// Each check stands alone, so the order of the blocks does not change the result. A second
		/// call changes nothing because every kept value is already within its limit. Lengths are
		/// counted in UTF-16 code units, as String.Length and Substring count them.
		/// </summary>
		public void Normalize()
		{
			// The null test lets unset fields stay null without Substring being called on them,
			// and the strict > keeps a value of exactly the limit whole. Example: a 9-character xx
			// becomes its first 6 characters, while a 6-character one is left as is.
			if (this.xx != null && this.xx.Length > 6)
			{
				this.xx = this.xx.Substring(0, 6);
			}
			if (this.nazov != null && this.nazov.Length > 40)
			{
				this.nazov = this.nazov.Substring(0, 40);
			}
			if (this.xio != null && this.xio.Length > 30)
			{
				this.xio = this.xio.Substring(0, 30);
			}
			if (this.xuo != null && this.xuo.Length > 30)
			{
				this.xuo = this.xuo.Substring(0, 30);
			}
			// The three f_ fields keep only their first character, and an empty string stays empty
			// because its length is 0.
			if (this.f_adrsubjekt != null && this.f_adrsubjekt.Length > 1)
			{
				this.f_adrsubjekt = this.f_adrsubjekt.Substring(0, 1);
			}
			if (this.f_adrtypexportu != null && this.f_adrtypexportu.Length > 1)
			{
				this.f_adrtypexportu = this.f_adrtypexportu.Substring(0, 1);
			}
			if (this.f_eanident != null && this.f_eanident.Length > 1)
			{
				this.f_eanident = this.f_eanident.Substring(0, 1);
			}
			// The export extension gets 40 characters, the same cap as each prefix below, while
			// the folder fields get 250.
			if (this.exp_pripona != null && this.exp_pripona.Length > 40)
			{
				this.exp_pripona = this.exp_pripona.Substring(0, 40);
			}
			// Each of the nine export folder fields is cut to 250, so a 300-character value keeps
			// its first 250 characters and loses the last 50.
			if (this.exp_invoicadr != null && this.exp_invoicadr.Length > 250)
			{
				this.exp_invoicadr = this.exp_invoicadr.Substring(0, 250);
			}
			if (this.exp_desadvadr != null && this.exp_desadvadr.Length > 250)
			{
				this.exp_desadvadr = this.exp_desadvadr.Substring(0, 250);
			}
			if (this.exp_ordersadr != null && this.exp_ordersadr.Length > 250)
			{
				this.exp_ordersadr = this.exp_ordersadr.Substring(0, 250);
			}
			if (this.exp_recadvadr != null && this.exp_recadvadr.Length > 250)
			{
				this.exp_recadvadr = this.exp_recadvadr.Substring(0, 250);
			}
			if (this.exp_retannadr != null && this.exp_retannadr.Length > 250)
			{
				this.exp_retannadr = this.exp_retannadr.Substring(0, 250);
			}
			if (this.exp_remadvadr != null && this.exp_remadvadr.Length > 250)
			{
				this.exp_remadvadr = this.exp_remadvadr.Substring(0, 250);
			}
			if (this.exp_aperakadr != null && this.exp_aperakadr.Length > 250)
			{
				this.exp_aperakadr = this.exp_aperakadr.Substring(0, 250);
			}
			if (this.exp_comdisadr != null && this.exp_comdisadr.Length > 250)
			{
				this.exp_comdisadr = this.exp_comdisadr.Substring(0, 250);
			}
			if (this.exp_ordrspadr != null && this.exp_ordrspadr.Length > 250)
			{
				this.exp_ordrspadr = this.exp_ordrspadr.Substring(0, 250);
			}
			// Nine prefix fields follow, one for each export folder field, and each is capped at
			// 40.
			if (this.exp_invoicprefix != null && this.exp_invoicprefix.Length > 40)
			{
				this.exp_invoicprefix = this.exp_invoicprefix.Substring(0, 40);
			}
			if (this.exp_desadvprefix != null && this.exp_desadvprefix.Length > 40)
			{
				this.exp_desadvprefix = this.exp_desadvprefix.Substring(0, 40);
			}
			if (this.exp_ordersprefix != null && this.exp_ordersprefix.Length > 40)
			{
				this.exp_ordersprefix = this.exp_ordersprefix.Substring(0, 40);
			}
			if (this.exp_recadvprefix != null && this.exp_recadvprefix.Length > 40)
			{
				this.exp_recadvprefix = this.exp_recadvprefix.Substring(0, 40);
			}
			if (this.exp_retannprefix != null && this.exp_retannprefix.Length > 40)
			{
				this.exp_retannprefix = this.exp_retannprefix.Substring(0, 40);
			}
			if (this.exp_remadvprefix != null && this.exp_remadvprefix.Length > 40)
			{
				this.exp_remadvprefix = this.exp_remadvprefix.Substring(0, 40);
			}
			if (this.exp_aperakprefix != null && this.exp_aperakprefix.Length > 40)
			{
				this.exp_aperakprefix = this.exp_aperakprefix.Substring(0, 40);
			}
			if (this.exp_comdisprefix != null && this.exp_comdisprefix.Length > 40)
			{
				this.exp_comdisprefix = this.exp_comdisprefix.Substring(0, 40);
			}
			if (this.exp_ordrspprefix != null && this.exp_ordrspprefix.Length > 40)
			{
				this.exp_ordrspprefix = this.exp_ordrspprefix.Substring(0, 40);
			}
			// The import extension is capped separately from the export one, also at 40.
			if (this.imp_pripona != null && this.imp_pripona.Length > 40)
			{
				this.imp_pripona = this.imp_pripona.Substring(0, 40);
			}
			// Only four import folder fields exist, each capped at 250 like the export folders,
			// and there are no import prefix fields to cut.
			if (this.imp_invoicadr != null && this.imp_invoicadr.Length > 250)
			{
				this.imp_invoicadr = this.imp_invoicadr.Substring(0, 250);
			}
			if (this.imp_desadvadr != null && this.imp_desadvadr.Length > 250)
			{
				this.imp_desadvadr = this.imp_desadvadr.Substring(0, 250);
			}
			if (this.imp_ordersadr != null && this.imp_ordersadr.Length > 250)
			{
				this.imp_ordersadr = this.imp_ordersadr.Substring(0, 250);
			}
			if (this.imp_remadvadr != null && this.imp_remadvadr.Length > 250)
			{
				this.imp_remadvadr = this.imp_remadvadr.Substring(0, 250);
			}
		}
	}
}
