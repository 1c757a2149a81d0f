/*
 * Holds one API_CLIENTS row. Normalize cuts xx, psw, xio and xuo to 30 characters and nazov to 60,
 * leaving null and shorter strings unchanged.
 */
namespace TangramLib.dbmodel {
#pragma warning disable CS0108
#pragma warning disable CS8618
#pragma warning disable CS1591

public class API_CLIENTS : IDTO {
  public String? xx;
  public String? nazov;
  public String? psw;
  public int? xc;
  public String? xio;
  public DateTime? xid;
  public String? xuo;
  public DateTime? xud;

  public void Normalize() {
    if (this.xx?.Length > 30) this.xx = this.xx.Substring(0, 30);
    if (this.nazov?.Length > 60) this.nazov = this.nazov.Substring(0, 60);
    if (this.psw?.Length > 30) this.psw = this.psw.Substring(0, 30);
    if (this.xio?.Length > 30) this.xio = this.xio.Substring(0, 30);
    if (this.xuo?.Length > 30) this.xuo = this.xuo.Substring(0, 30);
  }
}
}
