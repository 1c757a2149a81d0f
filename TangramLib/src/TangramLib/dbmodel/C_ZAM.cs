/*
 * Maps one row of an eighteen-column table in which xx is a 10-character key and two CHAR(1 BYTE)
 * columns are typed as bool. Normalize trims each of the thirteen string fields to its VARCHAR2
 * size and leaves the bool, int and date fields alone.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	/// <summary>
	/// Unlike most sibling classes, xc sits near the end of the column order here, as column 14.
	/// </summary>
	public class C_ZAM : IDTO {
		// columns
		/* 1 */ public string? xx;  // VARCHAR2(10 CHAR)
		/* 2 */ public bool active;  // CHAR(1 BYTE)
		/* 3 */ public string? nazov;  // VARCHAR2(60 CHAR)
		/* 4 */ public string? tel;  // VARCHAR2(60 CHAR)
		/* 5 */ public string? email;  // VARCHAR2(60 CHAR)
		/* 6 */ public string? funkcia;  // VARCHAR2(16 CHAR)
		/* 7 */ public string? pracovisko;  // VARCHAR2(60 CHAR)
		/* 8 */ public string? poznamka;  // VARCHAR2(250 CHAR)
		/* 9 */ public string? oralogin;  // VARCHAR2(30 CHAR)
		/* 10 */ public string? login;  // VARCHAR2(30 CHAR)
		/* 11 */ public string? psw;  // VARCHAR2(60 CHAR)
		/* 12 */ public string? role;  // VARCHAR2(30 CHAR)
		/* 13 */ public bool obchzast;  // CHAR(1 BYTE)
		/* 14 */ public int? xc;  // NUMBER(8,0)
		/* 15 */ public string? xio;  // VARCHAR2(30 CHAR)
		/* 16 */ public DateTime? xid;  // DATE
		/* 17 */ public string? xuo;  // VARCHAR2(30 CHAR)
		/* 18 */ public DateTime? xud;  // DATE

		/// <summary>
		/// Each string is cut independently, so the order of the checks does not matter. A null
		/// value is skipped, and a value exactly at its limit, such as a 60-character email, is
		/// kept whole.
		/// </summary>
		public void Normalize() {
			if (this.xx != null && this.xx.Length > 10) {
				this.xx = this.xx.Substring(0, 10);
			}
			if (this.nazov != null && this.nazov.Length > 60) {
				this.nazov = this.nazov.Substring(0, 60);
			}
			if (this.tel != null && this.tel.Length > 60) {
				this.tel = this.tel.Substring(0, 60);
			}
			// A 70-character email keeps its first 60 characters, and the tail is dropped with no
			// error.
			if (this.email != null && this.email.Length > 60) {
				this.email = this.email.Substring(0, 60);
			}
			if (this.funkcia != null && this.funkcia.Length > 16) {
				this.funkcia = this.funkcia.Substring(0, 16);
			}
			if (this.pracovisko != null && this.pracovisko.Length > 60) {
				this.pracovisko = this.pracovisko.Substring(0, 60);
			}
			if (this.poznamka != null && this.poznamka.Length > 250) {
				this.poznamka = this.poznamka.Substring(0, 250);
			}
			if (this.oralogin != null && this.oralogin.Length > 30) {
				this.oralogin = this.oralogin.Substring(0, 30);
			}
			// login and oralogin share the 30-character limit, as do role, xio and xuo.
			if (this.login != null && this.login.Length > 30) {
				this.login = this.login.Substring(0, 30);
			}
			// psw is treated like any other string field here: it is truncated to 60 characters
			// and nothing else is done to it.
			if (this.psw != null && this.psw.Length > 60) {
				this.psw = this.psw.Substring(0, 60);
			}
			if (this.role != null && this.role.Length > 30) {
				this.role = this.role.Substring(0, 30);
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
