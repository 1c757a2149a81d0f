/*
 * Holds one row of a twelve-column table. Here xx is the widest key column at 61 characters.
 * Normalize trims the seven string fields to their column sizes and keeps their leading
 * characters.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	/// <summary>
	/// xc maps NUMBER(5,0), so its values stay within ±99,999, well inside int range. xn is
	/// decimal? for NUMBER(10,2).
	/// </summary>
	public class C_XPRM : IDTO {
		// columns
		/* 1 */ public string? xx;  // VARCHAR2(61 CHAR)
		/* 2 */ public string? tabulka;  // VARCHAR2(30 CHAR)
		/* 3 */ public string? stlpec;  // VARCHAR2(30 CHAR)
		/* 4 */ public string? nazov;  // VARCHAR2(60 CHAR)
		/* 5 */ public string? skrnazov;  // VARCHAR2(30 CHAR)
		/* 6 */ public string? format;  // CHAR(1 BYTE)
		/* 7 */ public decimal? xn;  // NUMBER(10,2)
		/* 8 */ public int? xc;  // NUMBER(5,0)
		/* 9 */ public string? xio;  // VARCHAR2(30 CHAR)
		/* 10 */ public DateTime? xid;  // DATE
		/* 11 */ public string? xuo;  // VARCHAR2(30 CHAR)
		/* 12 */ public DateTime? xud;  // DATE

		/// <summary>
		/// Only string fields are checked, and each is compared against its own limit with no
		/// dependence on the others. Running it again after one call changes nothing.
		/// </summary>
		public void Normalize() {
			if (this.xx != null && this.xx.Length > 61) {
				this.xx = this.xx.Substring(0, 61);
			}
			if (this.tabulka != null && this.tabulka.Length > 30) {
				this.tabulka = this.tabulka.Substring(0, 30);
			}
			if (this.stlpec != null && this.stlpec.Length > 30) {
				this.stlpec = this.stlpec.Substring(0, 30);
			}
			if (this.nazov != null && this.nazov.Length > 60) {
				this.nazov = this.nazov.Substring(0, 60);
			}
			if (this.skrnazov != null && this.skrnazov.Length > 30) {
				this.skrnazov = this.skrnazov.Substring(0, 30);
			}
			// format is a one-character column, so a longer value keeps only its first character.
			if (this.format != null && this.format.Length > 1) {
				this.format = this.format.Substring(0, 1);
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
