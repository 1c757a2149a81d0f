/*
 * Holds one row of a twelve-column table that links to a parent through xh and carries a
 * NUMBER(16,2) suma. Normalize trims the string fields to their column sizes.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	/// <summary>
	/// xn is int? for a NUMBER(10,0) column, while suma is decimal?.
	/// </summary>
	public class DPH_R : IDTO {
		// columns
		/* 1 */ public string? xx;  // VARCHAR2(16 CHAR)
		/* 2 */ public int? xc;  // NUMBER(8,0)
		/* 3 */ public string? xh;  // VARCHAR2(16 CHAR)
		/* 4 */ public int? xn;  // NUMBER(10,0)
		/* 5 */ public string? xio;  // VARCHAR2(30 CHAR)
		/* 6 */ public DateTime? xid;  // DATE
		/* 7 */ public string? xuo;  // VARCHAR2(30 CHAR)
		/* 8 */ public DateTime? xud;  // DATE
		/* 9 */ public string? field;  // VARCHAR2(20 CHAR)
		/* 10 */ public decimal? suma;  // NUMBER(16,2)
		/* 11 */ public string? text;  // VARCHAR2(250 CHAR)
		/* 12 */ public string? f_calc;  // CHAR(1 BYTE)

		/// <summary>
		/// The seven string fields are each checked against their own limit, and null or short
		/// values are skipped. A 260-character text keeps its first 250, and f_calc keeps only its
		/// first character.
		/// </summary>
		public void Normalize() {
			if (this.xx != null && this.xx.Length > 16) {
				this.xx = this.xx.Substring(0, 16);
			}
			if (this.xh != null && this.xh.Length > 16) {
				this.xh = this.xh.Substring(0, 16);
			}
			if (this.xio != null && this.xio.Length > 30) {
				this.xio = this.xio.Substring(0, 30);
			}
			if (this.xuo != null && this.xuo.Length > 30) {
				this.xuo = this.xuo.Substring(0, 30);
			}
			if (this.field != null && this.field.Length > 20) {
				this.field = this.field.Substring(0, 20);
			}
			if (this.text != null && this.text.Length > 250) {
				this.text = this.text.Substring(0, 250);
			}
			if (this.f_calc != null && this.f_calc.Length > 1) {
				this.f_calc = this.f_calc.Substring(0, 1);
			}
		}

	}
}
