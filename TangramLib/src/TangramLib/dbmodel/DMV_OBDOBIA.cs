/*
 * Holds one row of a nine-column table with a date range in datum_od and datum_do. Normalize trims
 * xx and vozidlo to 16 characters and xio and xuo to 30.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	public class DMV_OBDOBIA : IDTO {
		// columns
		/* 1 */ public string? xx;  // VARCHAR2(16 CHAR)
		/* 2 */ public int? xc;  // NUMBER(8,0)
		/* 3 */ public string? vozidlo;  // VARCHAR2(16 CHAR)
		/* 4 */ public DateOnly? datum_od;  // DATE
		/* 5 */ public DateOnly? datum_do;  // DATE
		/* 6 */ public string? xio;  // VARCHAR2(30 CHAR)
		/* 7 */ public DateTime? xid;  // DATE
		/* 8 */ public string? xuo;  // VARCHAR2(30 CHAR)
		/* 9 */ public DateTime? xud;  // DATE

		/// <summary>
		/// The DateOnly range fields are not checked or ordered here, so datum_od may be later than
		/// datum_do. Only string lengths are enforced, and a 20-character vozidlo keeps its first
		/// 16.
		/// </summary>
		public void Normalize() {
			if (this.xx != null && this.xx.Length > 16) {
				this.xx = this.xx.Substring(0, 16);
			}
			if (this.vozidlo != null && this.vozidlo.Length > 16) {
				this.vozidlo = this.vozidlo.Substring(0, 16);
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
