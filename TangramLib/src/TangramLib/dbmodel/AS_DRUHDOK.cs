/*
 * Holds one AS_DRUHDOK row. Normalize cuts xx and skdok to 6 characters, nazov to 40, and xio and
 * xuo to 30.
 */
namespace TangramLib.dbmodel {
#pragma warning disable CS0108
#pragma warning disable CS8618
#pragma warning disable CS1591

public class AS_DRUHDOK : IDTO {
  public String? xx;
  public String? nazov;
  public String? skdok;
  public int? xc;
  public String? xio;
  public String? xuo;
  public DateTime? xid;
  public DateTime? xud;

  public void Normalize() {
    if (this.xx?.Length > 6) this.xx = this.xx.Substring(0, 6);
    if (this.nazov?.Length > 40) this.nazov = this.nazov.Substring(0, 40);
    if (this.skdok?.Length > 6) this.skdok = this.skdok.Substring(0, 6);
    if (this.xio?.Length > 30) this.xio = this.xio.Substring(0, 30);
    if (this.xuo?.Length > 30) this.xuo = this.xuo.Substring(0, 30);
  }
}
}
