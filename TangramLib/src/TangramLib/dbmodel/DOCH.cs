/*
 * Holds one row of a ten-column table. Normalize trims xx to 16, modul to 3, nazov to 40, and
 * doklad, sablona, xio and xuo to 30 characters.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	public class DOCH : IDTO {
		// columns
		/* 1 */ public string? xx;  // VARCHAR2(16 CHAR)
		/* 2 */ public int? xc;  // NUMBER(8,0)
		/* 3 */ public string? modul;  // VARCHAR2(3 CHAR)
		/* 4 */ public string? doklad;  // VARCHAR2(30 CHAR)
		/* 5 */ public string? sablona;  // VARCHAR2(30 CHAR)
		/* 6 */ public string? nazov;  // VARCHAR2(40 CHAR)
		/* 7 */ public string? xio;  // VARCHAR2(30 CHAR)
		/* 8 */ public DateTime? xid;  // DATE
		/* 9 */ public string? xuo;  // VARCHAR2(30 CHAR)
		/* 10 */ public DateTime? xud;  // DATE

		/// <summary>
		/// Only string fields are touched, and only when they are longer than their limit. A modul
		/// of "ABCD" becomes "ABC", while null and in-range values stay as they are.
		/// </summary>
		public void Normalize() {
			if (this.xx != null && this.xx.Length > 16) {
				this.xx = this.xx.Substring(0, 16);
			}
			if (this.modul != null && this.modul.Length > 3) {
				this.modul = this.modul.Substring(0, 3);
			}
			if (this.doklad != null && this.doklad.Length > 30) {
				this.doklad = this.doklad.Substring(0, 30);
			}
			if (this.sablona != null && this.sablona.Length > 30) {
				this.sablona = this.sablona.Substring(0, 30);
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
