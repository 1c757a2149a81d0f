/*
 * Maps one row of a 21-column table. Five of its CHAR(1 BYTE) columns are surfaced as bool and the
 * rest as string. Normalize trims only the string-typed fields to their declared sizes, so the
 * bool fields and the audit dates stay as they were set.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	/// <summary>
	/// The fields podsuvaha, salss, dan, flg_ima and neaktivna are plain bool, so they can't be
	/// null and default to false on a new instance.
	/// </summary>
	public class C_UCT_ROZVRH : IDTO {
		// columns
		/* 1 */ public string? xx;  // VARCHAR2(12 CHAR)
		/* 2 */ public int? xc;  // NUMBER(8,0)
		/* 3 */ public string? nazov;  // VARCHAR2(60 CHAR)
		/* 4 */ public bool podsuvaha;  // CHAR(1 BYTE)
		/* 5 */ public string? saldo;  // CHAR(1 BYTE)
		/* 6 */ public bool salss;  // CHAR(1 BYTE)
		/* 7 */ public bool dan;  // CHAR(1 BYTE)
		/* 8 */ public string? str;  // CHAR(1 BYTE)
		/* 9 */ public string? zak;  // CHAR(1 BYTE)
		/* 10 */ public string? kp;  // CHAR(1 BYTE)
		/* 11 */ public string? pdimport;  // CHAR(1 BYTE)
		/* 12 */ public string? pdstlpec;  // CHAR(3 BYTE)
		/* 13 */ public string? pdokrem;  // VARCHAR2(250 CHAR)
		/* 14 */ public bool flg_ima;  // CHAR(1 BYTE)
		/* 15 */ public string? flg_ifrs;  // CHAR(1 BYTE)
		/* 16 */ public bool neaktivna;  // CHAR(1 BYTE)
		/* 17 */ public string? ucetn;  // VARCHAR2(12 CHAR)
		/* 18 */ public string? xio;  // VARCHAR2(30 CHAR)
		/* 19 */ public DateTime? xid;  // DATE
		/* 20 */ public string? xuo;  // VARCHAR2(30 CHAR)
		/* 21 */ public DateTime? xud;  // DATE

		/// <summary>
		/// Each check runs on its own, and only a value longer than its limit is replaced. Running
		/// the method twice gives the same result as running it once.
		/// </summary>
		public void Normalize() {
			if (this.xx != null && this.xx.Length > 12) {
				this.xx = this.xx.Substring(0, 12);
			}
			if (this.nazov != null && this.nazov.Length > 60) {
				this.nazov = this.nazov.Substring(0, 60);
			}
			// The single-character columns keep just the first character: "AB" becomes "A", while
			// an empty string or null is left alone.
			if (this.saldo != null && this.saldo.Length > 1) {
				this.saldo = this.saldo.Substring(0, 1);
			}
			if (this.str != null && this.str.Length > 1) {
				this.str = this.str.Substring(0, 1);
			}
			if (this.zak != null && this.zak.Length > 1) {
				this.zak = this.zak.Substring(0, 1);
			}
			if (this.kp != null && this.kp.Length > 1) {
				this.kp = this.kp.Substring(0, 1);
			}
			if (this.pdimport != null && this.pdimport.Length > 1) {
				this.pdimport = this.pdimport.Substring(0, 1);
			}
			// pdstlpec allows 3 characters, so "ABCDE" is cut to "ABC".
			if (this.pdstlpec != null && this.pdstlpec.Length > 3) {
				this.pdstlpec = this.pdstlpec.Substring(0, 3);
			}
			// pdokrem is the widest column here, at 250 characters.
			if (this.pdokrem != null && this.pdokrem.Length > 250) {
				this.pdokrem = this.pdokrem.Substring(0, 250);
			}
			if (this.flg_ifrs != null && this.flg_ifrs.Length > 1) {
				this.flg_ifrs = this.flg_ifrs.Substring(0, 1);
			}
			if (this.ucetn != null && this.ucetn.Length > 12) {
				this.ucetn = this.ucetn.Substring(0, 12);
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
