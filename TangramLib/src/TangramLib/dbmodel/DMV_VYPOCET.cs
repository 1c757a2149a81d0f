/*
 * Holds one row of an eighteen-column table of decimal amounts and small int counters. It has xio
 * and xid but no xuo or xud fields. Normalize trims only typ, vozidlo and xio.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	/// <summary>
	/// The NUMBER(2,0) and NUMBER(3,0) columns fit easily in int?, and the NUMBER(8,2) columns use
	/// decimal?.
	/// </summary>
	public class DMV_VYPOCET : IDTO {
		// columns
		/* 1 */ public string? typ;  // CHAR(1 BYTE)
		/* 2 */ public int? rok;  // NUMBER(4,0)
		/* 3 */ public string? vozidlo;  // VARCHAR2(16 CHAR)
		/* 4 */ public decimal? zaksadzba;  // NUMBER(8,2)
		/* 5 */ public int? vekperc1;  // NUMBER(3,0)
		/* 6 */ public int? vekperc2;  // NUMBER(3,0)
		/* 7 */ public decimal? veksuma1;  // NUMBER(8,2)
		/* 8 */ public decimal? veksuma2;  // NUMBER(8,2)
		/* 9 */ public int? palivoperc;  // NUMBER(3,0)
		/* 10 */ public decimal? palivosuma1;  // NUMBER(8,2)
		/* 11 */ public decimal? palivosuma2;  // NUMBER(8,2)
		/* 12 */ public int? mesiace1;  // NUMBER(2,0)
		/* 13 */ public int? mesiace2;  // NUMBER(2,0)
		/* 14 */ public decimal? dan1;  // NUMBER(8,2)
		/* 15 */ public decimal? dan2;  // NUMBER(8,2)
		/* 16 */ public decimal? dan;  // NUMBER(8,2)
		/* 17 */ public string? xio;  // VARCHAR2(30 CHAR)
		/* 18 */ public DateTime? xid;  // DATE

		/// <summary>
		/// typ is cut to 1 character, vozidlo to 16 and xio to 30, and the amount fields are left
		/// untouched. For example, a typ of "AB" becomes "A".
		/// </summary>
		public void Normalize() {
			if (this.typ != null && this.typ.Length > 1) {
				this.typ = this.typ.Substring(0, 1);
			}
			if (this.vozidlo != null && this.vozidlo.Length > 16) {
				this.vozidlo = this.vozidlo.Substring(0, 16);
			}
			if (this.xio != null && this.xio.Length > 30) {
				this.xio = this.xio.Substring(0, 30);
			}
		}

	}
}
