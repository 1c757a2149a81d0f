/*
 * Maps one row of a 27-column table. Several CHAR(1 BYTE) columns here are typed as string rather
 * than bool, so Normalize cuts each of them to one character alongside the wider VARCHAR2 fields.
 * The int fields, the DateOnly datumevid and the audit dates are left unchanged.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	/// <summary>
	/// neaktivne is a nullable string here, so it can hold null, an empty string or any single
	/// character after Normalize. Sibling classes instead use a bool neaktivna.
	/// </summary>
	public class DMV_VOZIDLA : IDTO {
		// columns
		/* 1 */ public string? xx;  // VARCHAR2(16 CHAR)
		/* 2 */ public string? ecv;  // VARCHAR2(10 CHAR)
		/* 3 */ public int? xc;  // NUMBER(8,0)
		/* 4 */ public string? znacka;  // VARCHAR2(30 CHAR)
		/* 5 */ public string? model;  // VARCHAR2(30 CHAR)
		/* 6 */ public string? tahacnaves;  // CHAR(1 BYTE)
		/* 7 */ public DateOnly? datumevid;  // DATE
		/* 8 */ public string? kategoria;  // VARCHAR2(1 CHAR)
		/* 9 */ public string? druh;  // VARCHAR2(3 CHAR)
		/* 10 */ public string? palivo;  // VARCHAR2(3 CHAR)
		/* 11 */ public int? objemmotora;  // NUMBER(8,0)
		/* 12 */ public int? vykonmotora;  // NUMBER(8,0)
		/* 13 */ public int? hmotnost;  // NUMBER(6,0)
		/* 14 */ public int? napravy;  // NUMBER(6,0)
		/* 15 */ public string? pruzenie;  // CHAR(1 BYTE)
		/* 16 */ public string? cislomotora;  // VARCHAR2(20 CHAR)
		/* 17 */ public string? cislokaroserie;  // VARCHAR2(20 CHAR)
		/* 18 */ public string? typkaroserie;  // VARCHAR2(2 CHAR)
		/* 19 */ public string? danovnik;  // CHAR(1 BYTE)
		/* 20 */ public string? oslobodenie;  // CHAR(1 BYTE)
		/* 21 */ public string? suprava;  // CHAR(1 BYTE)
		/* 22 */ public string? neaktivne;  // CHAR(1 BYTE)
		/* 23 */ public string? poznamka;  // VARCHAR2(60 CHAR)
		/* 24 */ public string? xio;  // VARCHAR2(30 CHAR)
		/* 25 */ public DateTime? xid;  // DATE
		/* 26 */ public string? xuo;  // VARCHAR2(30 CHAR)
		/* 27 */ public DateTime? xud;  // DATE

		/// <summary>
		/// There are eighteen independent length checks, one per string field. Each one replaces
		/// the value only when it is over its limit, so null, empty and in-range values keep their
		/// identity, and a second call changes nothing.
		/// </summary>
		public void Normalize() {
			if (this.xx != null && this.xx.Length > 16) {
				this.xx = this.xx.Substring(0, 16);
			}
			// ecv is held to 10 characters, so a 12-character value loses its last two.
			if (this.ecv != null && this.ecv.Length > 10) {
				this.ecv = this.ecv.Substring(0, 10);
			}
			if (this.znacka != null && this.znacka.Length > 30) {
				this.znacka = this.znacka.Substring(0, 30);
			}
			if (this.model != null && this.model.Length > 30) {
				this.model = this.model.Substring(0, 30);
			}
			// tahacnaves, kategoria, pruzenie, danovnik, oslobodenie, suprava and neaktivne all
			// have a one-character limit, so "XY" becomes "X".
			if (this.tahacnaves != null && this.tahacnaves.Length > 1) {
				this.tahacnaves = this.tahacnaves.Substring(0, 1);
			}
			if (this.kategoria != null && this.kategoria.Length > 1) {
				this.kategoria = this.kategoria.Substring(0, 1);
			}
			// druh and palivo are both 3-character columns.
			if (this.druh != null && this.druh.Length > 3) {
				this.druh = this.druh.Substring(0, 3);
			}
			if (this.palivo != null && this.palivo.Length > 3) {
				this.palivo = this.palivo.Substring(0, 3);
			}
			if (this.pruzenie != null && this.pruzenie.Length > 1) {
				this.pruzenie = this.pruzenie.Substring(0, 1);
			}
			// cislomotora and cislokaroserie share a 20-character limit.
			if (this.cislomotora != null && this.cislomotora.Length > 20) {
				this.cislomotora = this.cislomotora.Substring(0, 20);
			}
			if (this.cislokaroserie != null && this.cislokaroserie.Length > 20) {
				this.cislokaroserie = this.cislokaroserie.Substring(0, 20);
			}
			// typkaroserie allows exactly 2 characters.
			if (this.typkaroserie != null && this.typkaroserie.Length > 2) {
				this.typkaroserie = this.typkaroserie.Substring(0, 2);
			}
			if (this.danovnik != null && this.danovnik.Length > 1) {
				this.danovnik = this.danovnik.Substring(0, 1);
			}
			if (this.oslobodenie != null && this.oslobodenie.Length > 1) {
				this.oslobodenie = this.oslobodenie.Substring(0, 1);
			}
			if (this.suprava != null && this.suprava.Length > 1) {
				this.suprava = this.suprava.Substring(0, 1);
			}
			if (this.neaktivne != null && this.neaktivne.Length > 1) {
				this.neaktivne = this.neaktivne.Substring(0, 1);
			}
			if (this.poznamka != null && this.poznamka.Length > 60) {
				this.poznamka = this.poznamka.Substring(0, 60);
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
