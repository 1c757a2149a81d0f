/*
 * Holds one row of a seventeen-column table with xx and xh keys, origin fields and NUMBER(16,2)
 * amounts. Normalize trims the string fields to their column sizes and leaves the numbers, dates
 * and bool alone.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	/// <summary>
	/// f_lock is a bool, so it cannot be null and starts as false.
	/// </summary>
	public class DPH68U : IDTO {
		// columns
		/* 1 */ public string? xx;  // VARCHAR2(16 CHAR)
		/* 2 */ public string? xh;  // VARCHAR2(16 CHAR)
		/* 3 */ public string? origmodul;  // VARCHAR2(3 CHAR)
		/* 4 */ public string? origxx;  // VARCHAR2(16 CHAR)
		/* 5 */ public string? origdoklad;  // VARCHAR2(60 CHAR)
		/* 6 */ public decimal? zaklad;  // NUMBER(16,2)
		/* 7 */ public decimal? dan;  // NUMBER(16,2)
		/* 8 */ public decimal? danzapoc;  // NUMBER(16,2)
		/* 9 */ public DateOnly? d_zauct;  // DATE
		/* 10 */ public DateOnly? d_dph;  // DATE
		/* 11 */ public string? pozn;  // VARCHAR2(120 CHAR)
		/* 12 */ public bool f_lock;  // CHAR(1 BYTE)
		/* 13 */ public int? xc;  // NUMBER(8,0)
		/* 14 */ public string? xio;  // VARCHAR2(30 CHAR)
		/* 15 */ public DateTime? xid;  // DATE
		/* 16 */ public string? xuo;  // VARCHAR2(30 CHAR)
		/* 17 */ public DateTime? xud;  // DATE

		/// <summary>
		/// Each check replaces a string with Substring(0, limit) only when it is longer. Null,
		/// empty and in-range values keep their identity, and xx and xh are both held to 16
		/// characters.
		/// </summary>
		public void Normalize() {
			if (this.xx != null && this.xx.Length > 16) {
				this.xx = this.xx.Substring(0, 16);
			}
			if (this.xh != null && this.xh.Length > 16) {
				this.xh = this.xh.Substring(0, 16);
			}
			if (this.origmodul != null && this.origmodul.Length > 3) {
				this.origmodul = this.origmodul.Substring(0, 3);
			}
			if (this.origxx != null && this.origxx.Length > 16) {
				this.origxx = this.origxx.Substring(0, 16);
			}
			// A 70-character origdoklad is shortened to its first 60 characters.
			if (this.origdoklad != null && this.origdoklad.Length > 60) {
				this.origdoklad = this.origdoklad.Substring(0, 60);
			}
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
