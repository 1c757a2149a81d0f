/*
 * Holds one row of an eight-column table with from/to bounds for napravy and hmotnost. Normalize
 * trims only the two string fields.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	public class DMV_SADZU : IDTO {
		// columns
		/* 1 */ public DateOnly? platnost;  // DATE
		/* 2 */ public int? napravy_od;  // NUMBER(6,0)
		/* 3 */ public int? napravy_do;  // NUMBER(6,0)
		/* 4 */ public int? hmotnost_od;  // NUMBER(6,0)
		/* 5 */ public int? hmotnost_do;  // NUMBER(6,0)
		/* 6 */ public decimal? sadzba;  // NUMBER(8,2)
		/* 7 */ public string? flg;  // VARCHAR2(5 CHAR)
		/* 8 */ public string? druh;  // VARCHAR2(10 CHAR)

		/// <summary>
		/// flg is cut to 5 characters and druh to 10. The int bounds and the decimal sadzba are not
		/// checked.
		/// </summary>
		public void Normalize() {
			if (this.flg != null && this.flg.Length > 5) {
				this.flg = this.flg.Substring(0, 5);
			}
			if (this.druh != null && this.druh.Length > 10) {
				this.druh = this.druh.Substring(0, 10);
			}
		}

	}
}
