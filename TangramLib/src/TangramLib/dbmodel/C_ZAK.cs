/*
 * Holds one row of an eight-column table. Normalize cuts xx to 16, nazov to 40, and xio and xuo to
 * 30 characters, and leaves null or short values untouched.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	public class C_ZAK : IDTO {
		// columns
		/* 1 */ public string? xx;  // VARCHAR2(16 CHAR)
		/* 2 */ public int? xc;  // NUMBER(8,0)
		/* 3 */ public string? nazov;  // VARCHAR2(40 CHAR)
		/* 4 */ public bool neaktivna;  // CHAR(1 BYTE)
		/* 5 */ public string? xio;  // VARCHAR2(30 CHAR)
		/* 6 */ public DateTime? xid;  // DATE
		/* 7 */ public string? xuo;  // VARCHAR2(30 CHAR)
		/* 8 */ public DateTime? xud;  // DATE

		/// <summary>
		/// neaktivna is a bool and is not affected. A 45-character nazov becomes its first 40
		/// characters.
		/// </summary>
		public void Normalize() {
			if (this.xx != null && this.xx.Length > 16) {
				this.xx = this.xx.Substring(0, 16);
			}
			if (this.nazov != null && this.nazov.Length > 40) {
				this.nazov = this.nazov.Substring(0, 40);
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
