/*
 * Represents one row of a fourteen-column table and provides Normalize, which cuts each string
 * field down to its column's character size. Numeric and date fields are never altered.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	public class COOPR : IDTO {
		// columns
		/* 1 */ public string? xx;  // VARCHAR2(16 CHAR)
		/* 2 */ public string? xh;  // VARCHAR2(16 CHAR)
		/* 3 */ public decimal? xn;  // NUMBER(10,4)
		/* 4 */ public int? xc;  // NUMBER(8,0)
		/* 5 */ public string? xio;  // VARCHAR2(30 CHAR)
		/* 6 */ public DateTime? xid;  // DATE
		/* 7 */ public string? xuo;  // VARCHAR2(30 CHAR)
		/* 8 */ public DateTime? xud;  // DATE
		/* 9 */ public DateOnly? datum;  // DATE
		/* 10 */ public string? kod;  // VARCHAR2(20 CHAR)
		/* 11 */ public decimal? ocena;  // NUMBER
		/* 12 */ public decimal? ncena;  // NUMBER
		/* 13 */ public decimal? mn;  // NUMBER
		/* 14 */ public string? popis;  // VARCHAR2(60 CHAR)

		/// <summary>
		/// Both xx and xh are held to 16 characters. kod is held to 20 and popis to 60, and the
		/// rest of each value is dropped. A null field is skipped.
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
			if (this.kod != null && this.kod.Length > 20) {
				this.kod = this.kod.Substring(0, 20);
			}
			// A 75-character popis is shortened to its first 60 characters.
			if (this.popis != null && this.popis.Length > 60) {
				this.popis = this.popis.Substring(0, 60);
			}
		}

	}
}
