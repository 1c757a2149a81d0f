/*
 * Holds one row of a nine-column table. Normalize trims xx to 16 characters, sablona, field, xio
 * and xuo to 30, and def to 250, keeping the leading part of each.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	public class DOCDEF : IDTO {
		// columns
		/* 1 */ public string? xx;  // VARCHAR2(16 CHAR)
		/* 2 */ public int? xc;  // NUMBER(8,0)
		/* 3 */ public string? sablona;  // VARCHAR2(30 CHAR)
		/* 4 */ public string? field;  // VARCHAR2(30 CHAR)
		/* 5 */ public string? def;  // VARCHAR2(250 CHAR)
		/* 6 */ public string? xio;  // VARCHAR2(30 CHAR)
		/* 7 */ public DateTime? xid;  // DATE
		/* 8 */ public string? xuo;  // VARCHAR2(30 CHAR)
		/* 9 */ public DateTime? xud;  // DATE

		/// <summary>
		/// Each string is checked against its own limit, and null or short values are skipped. A
		/// 260-character def keeps its first 250 characters, and a repeated call changes nothing
		/// more.
		/// </summary>
		public void Normalize() {
			if (this.xx != null && this.xx.Length > 16) {
				this.xx = this.xx.Substring(0, 16);
			}
			if (this.sablona != null && this.sablona.Length > 30) {
				this.sablona = this.sablona.Substring(0, 30);
			}
			if (this.field != null && this.field.Length > 30) {
				this.field = this.field.Substring(0, 30);
			}
			if (this.def != null && this.def.Length > 250) {
				this.def = this.def.Substring(0, 250);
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
