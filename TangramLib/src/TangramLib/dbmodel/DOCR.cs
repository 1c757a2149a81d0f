/*
 * Holds one row of a ten-column table that carries both xh and xx keys and a CLOB column in
 * hodnota. Normalize trims every string field except hodnota to its column size.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	public class DOCR : IDTO {
		// columns
		/* 1 */ public string? xh;  // VARCHAR2(16 CHAR)
		/* 2 */ public int? xc;  // NUMBER(8,0)
		/* 3 */ public string? kluc;  // VARCHAR2(128 CHAR)
		/* 4 */ public string? hodnota;  // CLOB
		/* 5 */ public string? f_calc;  // CHAR(1 BYTE)
		/* 6 */ public string? xx;  // VARCHAR2(16 CHAR)
		/* 7 */ public string? xio;  // VARCHAR2(30 CHAR)
		/* 8 */ public DateTime? xid;  // DATE
		/* 9 */ public string? xuo;  // VARCHAR2(30 CHAR)
		/* 10 */ public DateTime? xud;  // DATE

		/// <summary>
		/// hodnota has no length check, because its column is a CLOB with no character limit. kluc
		/// is held to 128 characters and f_calc to 1, so "YN" becomes "Y".
		/// </summary>
		public void Normalize() {
			if (this.xh != null && this.xh.Length > 16) {
				this.xh = this.xh.Substring(0, 16);
			}
			if (this.kluc != null && this.kluc.Length > 128) {
				this.kluc = this.kluc.Substring(0, 128);
			}
			if (this.f_calc != null && this.f_calc.Length > 1) {
				this.f_calc = this.f_calc.Substring(0, 1);
			}
			if (this.xx != null && this.xx.Length > 16) {
				this.xx = this.xx.Substring(0, 16);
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
