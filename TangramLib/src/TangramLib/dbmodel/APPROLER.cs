/*
 * Holds one APPROLER row. Normalize cuts xx to 16 characters and xh, permission, xio and xuo to
 * 30, leaving nulls alone.
 */
namespace TangramLib.dbmodel {
#pragma warning disable CS0108
#pragma warning disable CS8618
#pragma warning disable CS1591

public class APPROLER : IDTO {
  public String? xx;
  public String? xh;
  public String? permission;
  public int? xc;
  public String? xio;
  public DateTime? xid;
  public String? xuo;
  public DateTime? xud;

  public void Normalize() {
    if (this.xx?.Length > 16) this.xx = this.xx.Substring(0, 16);
    if (this.xh?.Length > 30) this.xh = this.xh.Substring(0, 30);
    if (this.permission?.Length > 30) this.permission = this.permission.Substring(0, 30);
    if (this.xio?.Length > 30) this.xio = this.xio.Substring(0, 30);
    if (this.xuo?.Length > 30) this.xuo = this.xuo.Substring(0, 30);
  }
}
}
