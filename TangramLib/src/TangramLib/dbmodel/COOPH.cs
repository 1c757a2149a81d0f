/*
 * Holds one row of a table, with each field typed after the database column noted beside it, and
 * trims its string fields in place so that none is longer than its column allows.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	public class COOPH : IDTO {
		// columns
		/* 1 */ public string? xx;  // VARCHAR2(16 CHAR)
		/* 2 */ public int? xc;  // NUMBER(8,0)
		/* 3 */ public string? xio;  // VARCHAR2(30 CHAR)
		/* 4 */ public DateTime? xid;  // DATE
		/* 5 */ public string? xuo;  // VARCHAR2(30 CHAR)
		/* 6 */ public DateTime? xud;  // DATE
		/* 7 */ public int? cdok;  // NUMBER(8,0)
		/* 8 */ public DateOnly? datum;  // DATE
		/* 9 */ public string? poznamka;  // VARCHAR2(250 CHAR)

		/// <summary>
		/// Only xx, xio, xuo and poznamka are checked. A null or short value is left as it is, so a
		/// second call changes nothing. For example, a 300-character poznamka keeps its first 250
		/// characters.
		/// </summary>
		public void Normalize() {
			if (this.xx != null && this.xx.Length > 16) {
				this.xx = this.xx.Substring(0, 16);
			}
			if (this.xio != null && this.xio.Length > 30) {
				this.xio = this.xio.Substring(0, 30);
			}
			if (this.xuo != null && this.xuo.Length > 30) {
				this.xuo = this.xuo.Substring(0, 30);
			}
			if (this.poznamka != null && this.poznamka.Length > 250) {
				this.poznamka = this.poznamka.Substring(0, 250);
			}
		}

	}
}
