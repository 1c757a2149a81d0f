/*
 * Holds one ADRESA row as public fields that Orm reads and fills, plus Normalize, which
 * InsertAsync calls to cut each string field to a fixed maximum length before binding. The int,
 * DateOnly, DateTime and Boolean fields are never changed by Normalize.
 */
namespace TangramLib.dbmodel {
#pragma warning disable CS0108
#pragma warning disable CS8618
#pragma warning disable CS1591

public class ADRESA : IDTO {
  public String? xx;
  public String? typ;
  public String? veduci;
  public String? nazov1;
  public String? nazov2;
  public String? ulica;
  public String? mesto;
  public String? psc;
  public String? okres;
  public String? kraj;
  public String? stat;
  public String? referent;
  public String? telefon;
  public String? fax;
  public String? email;
  public String? ico;
  public String? dicdu;
  public String? icdph;
  public String? danurad;
  public String? uctjedn;
  public String? f;
  public String? forma;
  public String? nace;
  public String? register;
  public String? lieh_evc;
  public int? lieh_idd;
  public String? sklad;
  public DateOnly? datum_vzniku;
  public DateOnly? datum_zapisu;
  /// <summary>
  /// Non-nullable, so it always has a value. SqlCmd binds true as "A" and false as DB null.
  /// </summary>
  public Boolean f_dph68;
  public String? id_vratne_obaly;
  public int? xc;
  public String? xio;
  public DateTime? xid;
  /// <summary>
  /// xuo and xud are the columns UpdateAsync overwrites with user and sysdate when its xu flag is
  /// set.
  /// </summary>
  public String? xuo;
  public DateTime? xud;

  /// <summary>
  /// Null fields are skipped because ?.Length yields null and the comparison is false. Longer
  /// strings keep their leading characters, so a 55-character nazov1 keeps its first 50.
  /// </summary>
  public void Normalize() {
    // xx is the key column that FindByIdAsync matches on, capped at 6 characters here.
    if (this.xx?.Length > 6) this.xx = this.xx.Substring(0, 6);
    if (this.typ?.Length > 6) this.typ = this.typ.Substring(0, 6);
    if (this.veduci?.Length > 10) this.veduci = this.veduci.Substring(0, 10);
    if (this.nazov1?.Length > 50) this.nazov1 = this.nazov1.Substring(0, 50);
    if (this.nazov2?.Length > 50) this.nazov2 = this.nazov2.Substring(0, 50);
    if (this.ulica?.Length > 30) this.ulica = this.ulica.Substring(0, 30);
    if (this.mesto?.Length > 30) this.mesto = this.mesto.Substring(0, 30);
    if (this.psc?.Length > 8) this.psc = this.psc.Substring(0, 8);
    if (this.okres?.Length > 2) this.okres = this.okres.Substring(0, 2);
    if (this.kraj?.Length > 2) this.kraj = this.kraj.Substring(0, 2);
    if (this.stat?.Length > 2) this.stat = this.stat.Substring(0, 2);
    if (this.referent?.Length > 30) this.referent = this.referent.Substring(0, 30);
    if (this.telefon?.Length > 30) this.telefon = this.telefon.Substring(0, 30);
    if (this.fax?.Length > 30) this.fax = this.fax.Substring(0, 30);
    if (this.email?.Length > 50) this.email = this.email.Substring(0, 50);
    if (this.ico?.Length > 12) this.ico = this.ico.Substring(0, 12);
    if (this.dicdu?.Length > 14) this.dicdu = this.dicdu.Substring(0, 14);
    if (this.icdph?.Length > 250) this.icdph = this.icdph.Substring(0, 250);
    if (this.danurad?.Length > 7) this.danurad = this.danurad.Substring(0, 7);
    // uctjedn and f hold at most one character; an input of "AB" becomes "A".
    if (this.uctjedn?.Length > 1) this.uctjedn = this.uctjedn.Substring(0, 1);
    if (this.f?.Length > 1) this.f = this.f.Substring(0, 1);
    if (this.forma?.Length > 30) this.forma = this.forma.Substring(0, 30);
    if (this.nace?.Length > 5) this.nace = this.nace.Substring(0, 5);
    if (this.register?.Length > 120) this.register = this.register.Substring(0, 120);
    if (this.lieh_evc?.Length > 20) this.lieh_evc = this.lieh_evc.Substring(0, 20);
    if (this.sklad?.Length > 3) this.sklad = this.sklad.Substring(0, 3);
    if (this.id_vratne_obaly?.Length > 9) this.id_vratne_obaly = this.id_vratne_obaly.Substring(0, 9);
    if (this.xio?.Length > 30) this.xio = this.xio.Substring(0, 30);
    if (this.xuo?.Length > 30) this.xuo = this.xuo.Substring(0, 30);
  }
}
}
