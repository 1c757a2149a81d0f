/*
 * Holds one row of a 23-column table mixing audit fields, a bool xl, DateOnly dates, unscaled
 * NUMBER and NUMBER(12,6) decimals, and text columns up to 2000 characters. Normalize trims the
 * ten string fields to their VARCHAR2 sizes, and every non-string field passes through unchanged.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	/// <summary>
	/// koefm, koefr and koefs are NUMBER(12,6) values held as decimal?, which keeps all six decimal
	/// places.
	/// </summary>
	public class DPH_PRIZNANIA : IDTO {
		// columns
		/* 1 */ public string? xx;  // VARCHAR2(16 CHAR)
		/* 2 */ public int? xc;  // NUMBER(8,0)
		/* 3 */ public string? xio;  // VARCHAR2(30 CHAR)
		/* 4 */ public DateTime? xid;  // DATE
		/* 5 */ public string? xuo;  // VARCHAR2(30 CHAR)
		/* 6 */ public DateTime? xud;  // DATE
		/* 7 */ public bool xl;  // CHAR(1 BYTE)
		/* 8 */ public string? format;  // VARCHAR2(16 CHAR)
		/* 9 */ public string? uo;  // VARCHAR2(6 CHAR)
		/* 10 */ public DateOnly? d_zauct;  // DATE
		/* 11 */ public int? poradie;  // NUMBER(8,0)
		/* 12 */ public string? druh;  // VARCHAR2(1 CHAR)
		/* 13 */ public int? cdok;  // NUMBER(8,0)
		/* 14 */ public decimal? sadzba1;  // NUMBER
		/* 15 */ public decimal? sadzba2;  // NUMBER
		/* 16 */ public string? popis;  // VARCHAR2(60 CHAR)
		/* 17 */ public string? hodnoty;  // VARCHAR2(2000 CHAR)
		/* 18 */ public string? konatel;  // VARCHAR2(8 CHAR)
		/* 19 */ public DateOnly? datum;  // DATE
		/* 20 */ public string? platitel;  // VARCHAR2(1 CHAR)
		/* 21 */ public decimal? koefm;  // NUMBER(12,6)
		/* 22 */ public decimal? koefr;  // NUMBER(12,6)
		/* 23 */ public decimal? koefs;  // NUMBER(12,6)

		/// <summary>
		/// Each check is independent, and a value is replaced only when it is over its limit. Null
		/// and in-range values are kept, so repeated calls are harmless.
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
			if (this.format != null && this.format.Length > 16) {
				this.format = this.format.Substring(0, 16);
			}
			if (this.uo != null && this.uo.Length > 6) {
				this.uo = this.uo.Substring(0, 6);
			}
			// druh and platitel are one-character columns, so "AB" becomes "A".
			if (this.druh != null && this.druh.Length > 1) {
				this.druh = this.druh.Substring(0, 1);
			}
			if (this.popis != null && this.popis.Length > 60) {
				this.popis = this.popis.Substring(0, 60);
			}
			// hodnoty is the longest column here, and a 2100-character value keeps its first 2000.
			if (this.hodnoty != null && this.hodnoty.Length > 2000) {
				this.hodnoty = this.hodnoty.Substring(0, 2000);
			}
			// konatel allows 8 characters.
			if (this.konatel != null && this.konatel.Length > 8) {
				this.konatel = this.konatel.Substring(0, 8);
			}
			if (this.platitel != null && this.platitel.Length > 1) {
				this.platitel = this.platitel.Substring(0, 1);
			}
		}

	}
}
