/*
 * Holds one row of an eight-column table. Normalize trims xx to 12, nazov to 60, and xio and xuo
 * to 30 characters.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	public class C_ULOHYDRUH : IDTO {
		// columns
		/* 1 */ public string? xx;  // VARCHAR2(12 CHAR)
		/* 2 */ public int? xc;  // NUMBER(8,0)
		/* 3 */ public string? nazov;  // VARCHAR2(60 CHAR)
		/* 4 */ public bool neaktivna;  // CHAR(1 BYTE)
		/* 5 */ public string? xio;  // VARCHAR2(30 CHAR)
		/* 6 */ public DateTime? xid;  // DATE
		/* 7 */ public string? xuo;  // VARCHAR2(30 CHAR)
		/* 8 */ public DateTime? xud;  // DATE

		/// <summary>
		/// A null or short string is kept unchanged. The bool neaktivna and the int and date fields
		/// are not touched.
		/// </summary>
		public void Normalize() {
			if (this.xx != null && this.xx.Length > 12) {
				this.xx = this.xx.Substring(0, 12);
			}
			if (this.nazov != null && this.nazov.Length > 60) {
				this.nazov = this.nazov.Substring(0, 60);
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
