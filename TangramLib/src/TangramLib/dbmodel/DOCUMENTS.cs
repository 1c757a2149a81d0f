/*
 * Holds one row of an eleven-column table whose audit pair is xo and xd rather than the
 * xio/xid/xuo/xud set used elsewhere. Normalize trims the VARCHAR2 fields and leaves the CLOB
 * popis, the bools and the dates alone.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	/// <summary>
	/// file_size is stored as a string of up to 20 characters, not as a number.
	/// </summary>
	public class DOCUMENTS : IDTO {
		// columns
		/* 1 */ public string? modul;  // VARCHAR2(10 CHAR)
		/* 2 */ public string? druh;  // VARCHAR2(6 CHAR)
		/* 3 */ public string? origxx;  // VARCHAR2(20 CHAR)
		/* 4 */ public string? nazov;  // VARCHAR2(250 CHAR)
		/* 5 */ public string? popis;  // CLOB
		/* 6 */ public string? file_size;  // VARCHAR2(20 CHAR)
		/* 7 */ public DateTime? file_modified;  // DATE
		/* 8 */ public bool url;  // CHAR(1 BYTE)
		/* 9 */ public bool deleted;  // CHAR(1 BYTE)
		/* 10 */ public string? xo;  // VARCHAR2(30 CHAR)
		/* 11 */ public DateTime? xd;  // DATE

		/// <summary>
		/// Six string fields are checked, each against its own limit. A 25-character origxx becomes
		/// its first 20, and a null value is skipped.
		/// </summary>
		public void Normalize() {
			if (this.modul != null && this.modul.Length > 10) {
				this.modul = this.modul.Substring(0, 10);
			}
			if (this.druh != null && this.druh.Length > 6) {
				this.druh = this.druh.Substring(0, 6);
			}
			if (this.origxx != null && this.origxx.Length > 20) {
				this.origxx = this.origxx.Substring(0, 20);
			}
			if (this.nazov != null && this.nazov.Length > 250) {
				this.nazov = this.nazov.Substring(0, 250);
			}
			if (this.file_size != null && this.file_size.Length > 20) {
				this.file_size = this.file_size.Substring(0, 20);
			}
			if (this.xo != null && this.xo.Length > 30) {
				this.xo = this.xo.Substring(0, 30);
			}
		}

	}
}
