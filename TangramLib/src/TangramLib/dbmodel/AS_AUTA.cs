/*
 * Holds one AS_AUTA row as public fields. Normalize shortens each string field to its limit.
 * rokvyroby, the dates and the neaktivna flag pass through untouched.
 */
namespace TangramLib.dbmodel {
#pragma warning disable CS0108
#pragma warning disable CS8618
#pragma warning disable CS1591

public class AS_AUTA : IDTO {
  public String? xx;
  public String? nazov;
  public String? znacka;
  public String? model;
  public int? rokvyroby;
  public String? spz;
  public String? motor;
  public String? karoseria;
  public String? firma;
  public String? poznamka;
  public String? odbskup;
  public Boolean neaktivna;
  public int? xc;
  public String? xio;
  public String? xuo;
  public DateTime? xid;
  public DateTime? xud;

  public void Normalize() {
    if (this.xx?.Length > 20) this.xx = this.xx.Substring(0, 20);
    if (this.nazov?.Length > 40) this.nazov = this.nazov.Substring(0, 40);
    if (this.znacka?.Length > 10) this.znacka = this.znacka.Substring(0, 10);
    if (this.model?.Length > 10) this.model = this.model.Substring(0, 10);
    if (this.spz?.Length > 10) this.spz = this.spz.Substring(0, 10);
    if (this.motor?.Length > 20) this.motor = this.motor.Substring(0, 20);
    if (this.karoseria?.Length > 20) this.karoseria = this.karoseria.Substring(0, 20);
    if (this.firma?.Length > 10) this.firma = this.firma.Substring(0, 10);
    // poznamka allows up to 2000 characters, so a 2500-character note keeps its first 2000.
    if (this.poznamka?.Length > 2000) this.poznamka = this.poznamka.Substring(0, 2000);
    // odbskup keeps at most 6 characters.
    if (this.odbskup?.Length > 6) this.odbskup = this.odbskup.Substring(0, 6);
    if (this.xio?.Length > 30) this.xio = this.xio.Substring(0, 30);
    if (this.xuo?.Length > 30) this.xuo = this.xuo.Substring(0, 30);
  }
}
}
