/*
 * Holds one row of a thirteen-column table whose four field_ columns and dphtyp are short strings.
 * Normalize trims every string field to its VARCHAR2 size and keeps the leading characters.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	public class DPHCALC : IDTO {
		// columns
		/* 1 */ public string? xx;  // VARCHAR2(16 CHAR)
		/* 2 */ public int? xc;  // NUMBER(8,0)
		/* 3 */ public string? format;  // VARCHAR2(16 CHAR)
		/* 4 */ public string? dphtyp;  // VARCHAR2(6 CHAR)
		/* 5 */ public string? field_z;  // VARCHAR2(20 CHAR)
		/* 6 */ public string? field_d;  // VARCHAR2(20 CHAR)
		/* 7 */ public string? field_dz;  // VARCHAR2(20 CHAR)
		/* 8 */ public string? field_dd;  // VARCHAR2(20 CHAR)
		/* 9 */ public string? poznamka;  // VARCHAR2(250 CHAR)
		/* 10 */ public string? xio;  // VARCHAR2(30 CHAR)
		/* 11 */ public DateTime? xid;  // DATE
		/* 12 */ public string? xuo;  // VARCHAR2(30 CHAR)
		/* 13 */ public DateTime? xud;  // DATE

		/// <summary>
		/// There are ten independent checks, one per string field, and each is skipped when its
		/// value is null or within its limit. Calling the method again changes nothing.
		/// </summary>
		public void Normalize() {
			if (this.xx != null && this.xx.Length > 16) {
				this.xx = this.xx.Substring(0, 16);
			}
			if (this.format != null && this.format.Length > 16) {
				this.format = this.format.Substring(0, 16);
			}
			// dphtyp is limited to 6 characters, so "ABCDEFGH" becomes "ABCDEF".
			if (this.dphtyp != null && this.dphtyp.Length > 6) {
				this.dphtyp = this.dphtyp.Substring(0, 6);
			}
			// field_z, field_d, field_dz and field_dd share a 20-character limit.
			if (this.field_z != null && this.field_z.Length > 20) {
				this.field_z = this.field_z.Substring(0, 20);
			}
			if (this.field_d != null && this.field_d.Length > 20) {
				this.field_d = this.field_d.Substring(0, 20);
			}
			if (this.field_dz != null && this.field_dz.Length > 20) {
				this.field_dz = this.field_dz.Substring(0, 20);
			}
			if (this.field_dd != null && this.field_dd.Length > 20) {
				this.field_dd = this.field_dd.Substring(0, 20);
			}
			// poznamka is cut to 250 characters.
			if (this.poznamka != null && this.poznamka.Length > 250) {
				this.poznamka = this.poznamka.Substring(0, 250);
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
