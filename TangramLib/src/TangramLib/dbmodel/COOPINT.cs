/*
 * Carries one row of a fifteen-column table in public nullable fields. Normalize shortens any
 * string that is longer than its VARCHAR2 size and keeps the leading characters. The decimal, int
 * and date fields pass through untouched.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	/// <summary>
	/// The fields follow the numbered column order one to one. The NUMBER(8,0) and NUMBER(4,0)
	/// columns fit in int?, and the unscaled NUMBER columns use decimal?.
	/// </summary>
	public class COOPINT : IDTO {
		// columns
		/* 1 */ public string? xx;  // VARCHAR2(6 CHAR)
		/* 2 */ public int? xc;  // NUMBER(8,0)
		/* 3 */ public string? xio;  // VARCHAR2(30 CHAR)
		/* 4 */ public DateTime? xid;  // DATE
		/* 5 */ public string? xuo;  // VARCHAR2(30 CHAR)
		/* 6 */ public DateTime? xud;  // DATE
		/* 7 */ public string? faktura;  // VARCHAR2(10 CHAR)
		/* 8 */ public string? pred;  // VARCHAR2(3 CHAR)
		/* 9 */ public string? dodlist;  // VARCHAR2(7 CHAR)
		/* 10 */ public DateOnly? datum;  // DATE
		/* 11 */ public decimal? mnozstvo;  // NUMBER
		/* 12 */ public decimal? suma;  // NUMBER
		/* 13 */ public int? riadky;  // NUMBER(4,0)
		/* 14 */ public string? fapxx;  // VARCHAR2(16 CHAR)
		/* 15 */ public string? sklxx;  // VARCHAR2(16 CHAR)

		/// <summary>
		/// Each string is replaced by Substring(0, limit) only when its length is over the limit,
		/// so null, empty and in-range values keep their identity. The checks do not depend on each
		/// other, so their order does not matter.
		/// </summary>
		public void Normalize() {
			if (this.xx != null && this.xx.Length > 6) {
				this.xx = this.xx.Substring(0, 6);
			}
			if (this.xio != null && this.xio.Length > 30) {
				this.xio = this.xio.Substring(0, 30);
			}
			if (this.xuo != null && this.xuo.Length > 30) {
				this.xuo = this.xuo.Substring(0, 30);
			}
			if (this.faktura != null && this.faktura.Length > 10) {
				this.faktura = this.faktura.Substring(0, 10);
			}
			// The limit for pred is 3, so "ABCD" becomes "ABC".
			if (this.pred != null && this.pred.Length > 3) {
				this.pred = this.pred.Substring(0, 3);
			}
			if (this.dodlist != null && this.dodlist.Length > 7) {
				this.dodlist = this.dodlist.Substring(0, 7);
			}
			if (this.fapxx != null && this.fapxx.Length > 16) {
				this.fapxx = this.fapxx.Substring(0, 16);
			}
			if (this.sklxx != null && this.sklxx.Length > 16) {
				this.sklxx = this.sklxx.Substring(0, 16);
			}
		}

	}
}
