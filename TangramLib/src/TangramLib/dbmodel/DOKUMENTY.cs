/*
 * Holds one row of a thirteen-column table that records a file together with origin fields.
 * Normalize trims every VARCHAR2 field to its column size, and the CLOB popis is never shortened.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	/// <summary>
	/// origtable and origxx are both 20-character strings, and origdatum is a DateOnly with no time
	/// part.
	/// </summary>
	public class DOKUMENTY : IDTO {
		// columns
		/* 1 */ public string? xx;  // VARCHAR2(16 CHAR)
		/* 2 */ public int? xc;  // NUMBER(8,0)
		/* 3 */ public string? druh;  // VARCHAR2(6 CHAR)
		/* 4 */ public string? filename;  // VARCHAR2(120 CHAR)
		/* 5 */ public string? popis;  // CLOB
		/* 6 */ public string? origtable;  // VARCHAR2(20 CHAR)
		/* 7 */ public string? origxx;  // VARCHAR2(20 CHAR)
		/* 8 */ public DateOnly? origdatum;  // DATE
		/* 9 */ public string? origdoklad;  // VARCHAR2(30 CHAR)
		/* 10 */ public string? xio;  // VARCHAR2(30 CHAR)
		/* 11 */ public DateTime? xid;  // DATE
		/* 12 */ public string? xuo;  // VARCHAR2(30 CHAR)
		/* 13 */ public DateTime? xud;  // DATE

		/// <summary>
		/// The widest trimmed field is filename at 120 characters. A 130-character name keeps its
		/// first 120, and null or short values are not changed.
		/// </summary>
		public void Normalize() {
			if (this.xx != null && this.xx.Length > 16) {
				this.xx = this.xx.Substring(0, 16);
			}
			if (this.druh != null && this.druh.Length > 6) {
				this.druh = this.druh.Substring(0, 6);
			}
			if (this.filename != null && this.filename.Length > 120) {
				this.filename = this.filename.Substring(0, 120);
			}
			if (this.origtable != null && this.origtable.Length > 20) {
				this.origtable = this.origtable.Substring(0, 20);
			}
			if (this.origxx != null && this.origxx.Length > 20) {
				this.origxx = this.origxx.Substring(0, 20);
			}
			if (this.origdoklad != null && this.origdoklad.Length > 30) {
				this.origdoklad = this.origdoklad.Substring(0, 30);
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
