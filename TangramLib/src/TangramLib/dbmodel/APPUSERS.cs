/*
 * Holds one APPUSERS row as public fields. Normalize shortens each string field to its limit
 * before InsertAsync builds parameters.
 */
namespace TangramLib.dbmodel {
#pragma warning disable CS0108
#pragma warning disable CS8618
#pragma warning disable CS1591

public class APPUSERS : IDTO {
  public String? xx;
  public String? meno;
  public String? psw;
  public String? role;
  /// <summary>
  /// Non-nullable; SqlCmd binds true as "A" and false as DB null, so an inactive user is stored as
  /// null.
  /// </summary>
  public Boolean active;
  public String? funkcia;
  public String? pracovisko;
  public String? telefon;
  public String? email;
  public String? poznamka;
  public String? obchzast;
  public int? xc;
  public String? xio;
  public DateTime? xid;
  public String? xuo;
  public DateTime? xud;

  public void Normalize() {
    if (this.xx?.Length > 30) this.xx = this.xx.Substring(0, 30);
    if (this.meno?.Length > 60) this.meno = this.meno.Substring(0, 60);
    // psw is capped at 60 characters, and a longer value keeps only its first 60.
    if (this.psw?.Length > 60) this.psw = this.psw.Substring(0, 60);
    if (this.role?.Length > 30) this.role = this.role.Substring(0, 30);
    if (this.funkcia?.Length > 16) this.funkcia = this.funkcia.Substring(0, 16);
    if (this.pracovisko?.Length > 60) this.pracovisko = this.pracovisko.Substring(0, 60);
    if (this.telefon?.Length > 60) this.telefon = this.telefon.Substring(0, 60);
    if (this.email?.Length > 60) this.email = this.email.Substring(0, 60);
    // poznamka allows 250 characters, the largest limit in this class.
    if (this.poznamka?.Length > 250) this.poznamka = this.poznamka.Substring(0, 250);
    if (this.obchzast?.Length > 10) this.obchzast = this.obchzast.Substring(0, 10);
    if (this.xio?.Length > 30) this.xio = this.xio.Substring(0, 30);
    if (this.xuo?.Length > 30) this.xuo = this.xuo.Substring(0, 30);
  }
}
}
