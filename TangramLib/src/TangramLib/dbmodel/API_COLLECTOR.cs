/*
 * Holds one API_COLLECTOR row as public fields, with Normalize cutting each string field to a
 * fixed length before InsertAsync binds it. Null strings and strings within the limit are left as
 * they are.
 */
namespace TangramLib.dbmodel {
#pragma warning disable CS0108
#pragma warning disable CS8618
#pragma warning disable CS1591

public class API_COLLECTOR : IDTO {
  public String? xx;
  public String? nazov;
  public String? sklad;
  /// <summary>
  /// The four Boolean flags are non-nullable. SqlCmd binds true as "A" and false as DB null.
  /// </summary>
  public Boolean fixny_sklad;
  public Boolean povolit_str;
  public Boolean povolit_zak;
  public Boolean povolit_kp;
  public String? censkup;
  public String? flt_tovary;
  public String? druh_a;
  public String? druh_b;
  public String? druh_c;
  public String? druh_f;
  public String? druh_g;
  public String? druh_miesto;
  public String? kluc;
  public String? druhy_obp;
  public String? druhy_obv;
  public String? druhy_ext;
  public String? druhy_skl;
  public String? obpstav_view;
  public String? obpstav_work;
  public String? obpstav_done;
  public int? xc;
  public String? xio;
  public DateTime? xid;
  public String? xuo;
  public DateTime? xud;

  public void Normalize() {
    // xx, the key that FindByIdAsync matches, is capped at 20 characters.
    if (this.xx?.Length > 20) this.xx = this.xx.Substring(0, 20);
    if (this.nazov?.Length > 60) this.nazov = this.nazov.Substring(0, 60);
    if (this.sklad?.Length > 3) this.sklad = this.sklad.Substring(0, 3);
    if (this.censkup?.Length > 6) this.censkup = this.censkup.Substring(0, 6);
    if (this.flt_tovary?.Length > 250) this.flt_tovary = this.flt_tovary.Substring(0, 250);
    // The druh_ fields and druh_miesto each keep at most 6 characters.
    if (this.druh_a?.Length > 6) this.druh_a = this.druh_a.Substring(0, 6);
    if (this.druh_b?.Length > 6) this.druh_b = this.druh_b.Substring(0, 6);
    if (this.druh_c?.Length > 6) this.druh_c = this.druh_c.Substring(0, 6);
    if (this.druh_f?.Length > 6) this.druh_f = this.druh_f.Substring(0, 6);
    if (this.druh_g?.Length > 6) this.druh_g = this.druh_g.Substring(0, 6);
    if (this.druh_miesto?.Length > 6) this.druh_miesto = this.druh_miesto.Substring(0, 6);
    // kluc and the three obpstav_ fields keep only their first character, so "XY" becomes "X".
    if (this.kluc?.Length > 1) this.kluc = this.kluc.Substring(0, 1);
    // The four druhy_ fields and flt_tovary share the largest limit in this class, 250 characters.
    if (this.druhy_obp?.Length > 250) this.druhy_obp = this.druhy_obp.Substring(0, 250);
    if (this.druhy_obv?.Length > 250) this.druhy_obv = this.druhy_obv.Substring(0, 250);
    if (this.druhy_ext?.Length > 250) this.druhy_ext = this.druhy_ext.Substring(0, 250);
    if (this.druhy_skl?.Length > 250) this.druhy_skl = this.druhy_skl.Substring(0, 250);
    if (this.obpstav_view?.Length > 1) this.obpstav_view = this.obpstav_view.Substring(0, 1);
    if (this.obpstav_work?.Length > 1) this.obpstav_work = this.obpstav_work.Substring(0, 1);
    if (this.obpstav_done?.Length > 1) this.obpstav_done = this.obpstav_done.Substring(0, 1);
    if (this.xio?.Length > 30) this.xio = this.xio.Substring(0, 30);
    if (this.xuo?.Length > 30) this.xuo = this.xuo.Substring(0, 30);
  }
}
}
