/*
 * Holds one row of a twenty-column table of amounts with two DateOnly dates and origin fields.
 * Normalize trims the eight string fields to their VARCHAR2 sizes. The decimal, bool, int and date
 * fields are left unchanged.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	/// <summary>
	/// The NUMBER(16,2) amounts (origxn, zaklad, dan and danzapoc) use decimal?, which holds their
	/// full precision. f_lock is a plain bool, so it defaults to false.
	/// </summary>
	public class DPH68D : IDTO {
		// columns
		/* 1 */ public string? xx;  // VARCHAR2(16 CHAR)
		/* 2 */ public string? origmodul;  // VARCHAR2(3 CHAR)
		/* 3 */ public string? origxx;  // VARCHAR2(16 CHAR)
		/* 4 */ public string? origdoklad;  // VARCHAR2(60 CHAR)
		/* 5 */ public decimal? origxn;  // NUMBER(16,2)
		/* 6 */ public string? dphtyp;  // VARCHAR2(6 CHAR)
		/* 7 */ public decimal? zaklad;  // NUMBER(16,2)
		/* 8 */ public decimal? dan;  // NUMBER(16,2)
		/* 9 */ public decimal? danzapoc;  // NUMBER(16,2)
		/* 10 */ public DateOnly? d_zauct;  // DATE
		/* 11 */ public DateOnly? d_zdanpl;  // DATE
		/* 12 */ public string? firma;  // VARCHAR2(10 CHAR)
		/* 13 */ public string? kvoddiel;  // VARCHAR2(2 CHAR)
		/* 14 */ public string? pozn;  // VARCHAR2(120 CHAR)
		/* 15 */ public bool f_lock;  // CHAR(1 BYTE)
		/* 16 */ public int? xc;  // NUMBER(8,0)
		/* 17 */ public string? xio;  // VARCHAR2(30 CHAR)
		/* 18 */ public DateTime? xid;  // DATE
		/* 19 */ public string? xuo;  // VARCHAR2(30 CHAR)
		/* 20 */ public DateTime? xud;  // DATE

		/// <summary>
		/// Each check is independent and replaces a value only when it is over its limit, so
		/// repeated calls change nothing further.
		/// </summary>
		public void Normalize() {
			if (this.xx != null && this.xx.Length > 16) {
				this.xx = this.xx.Substring(0, 16);
			}
			if (this.origmodul != null && this.origmodul.Length > 3) {
				this.origmodul = this.origmodul.Substring(0, 3);
			}
			if (this.origxx != null && this.origxx.Length > 16) {
				this.origxx = this.origxx.Substring(0, 16);
			}
			if (this.origdoklad != null && this.origdoklad.Length > 60) {
				this.origdoklad = this.origdoklad.Substring(0, 60);
			}
			if (this.dphtyp != null && this.dphtyp.Length > 6) {
				this.dphtyp = this.dphtyp.Substring(0, 6);
			}
			// firma allows 10 characters and kvoddiel 2, so "ABC" becomes "AB".
			if (this.firma != null && this.firma.Length > 10) {
				this.firma = this.firma.Substring(0, 10);
			}
			if (this.kvoddiel != null && this.kvoddiel.Length > 2) {
				this.kvoddiel = this.kvoddiel.Substring(0, 2);
			}
			// pozn is cut to 120 characters, and origdoklad to 60.
			if (this.pozn != null && this.pozn.Length > 120) {
				this.pozn = this.pozn.Substring(0, 120);
			}
			if (this.xio != null && this.xio.Length > 30) {
				this.xio = this.xio.Substring(0, 30);
			}
			if (this.xuo != null && this.xuo.Length > 30) {
				this.xuo = this.xuo.Substring(0, 30);
			}
		}

	}
}
