/*
 * Holds one row of a ten-column table, with three CHAR(1 BYTE) columns typed as bool. Normalize
 * cuts xx to 6 characters and nazov, xio and xuo to 30.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	public class C_VKP : IDTO {
		// columns
		/* 1 */ public string? xx;  // VARCHAR2(6 CHAR)
		/* 2 */ public int? xc;  // NUMBER(8,0)
		/* 3 */ public string? nazov;  // VARCHAR2(30 CHAR)
		/* 4 */ public bool rezia;  // CHAR(1 BYTE)
		/* 5 */ public bool naskladnit;  // CHAR(1 BYTE)
		/* 6 */ public bool neaktivna;  // CHAR(1 BYTE)
		/* 7 */ public string? xio;  // VARCHAR2(30 CHAR)
		/* 8 */ public DateTime? xid;  // DATE
		/* 9 */ public string? xuo;  // VARCHAR2(30 CHAR)
		/* 10 */ public DateTime? xud;  // DATE

		/// <summary>
		/// For example, an xx of "ABCDEFGH" becomes "ABCDEF". Null values and values within the
		/// limit pass through, and the bool fields rezia, naskladnit and neaktivna are never
		/// changed.
		/// </summary>
		public void Normalize() {
			if (this.xx != null && this.xx.Length > 6) {
				this.xx = this.xx.Substring(0, 6);
			}
			if (this.nazov != null && this.nazov.Length > 30) {
				this.nazov = this.nazov.Substring(0, 30);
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
