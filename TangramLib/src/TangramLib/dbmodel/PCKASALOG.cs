/*
 * Holds one record as public fields. Normalize trims the five string fields to fixed lengths and
 * leaves null or short strings unchanged, as well as the int?, DateOnly?, DateTime? and bool
 * fields.
 */
namespace TangramLib.dbmodel;

using System.Data.Common;

public class PCKASALOG: IDTO
{
public string? xx;
public int? typ;
public string? kod;
public string? operacia;
public DateOnly? cas;
public string? detail;
public string? kasa;
public bool exportovane;
public bool precitane;
public DateTime? prijate;

    public void Normalize()
    {
        // xx has a limit of 16 here, so a 20-character value keeps its first 16.
        if (this.xx != null && this.xx.Length > 16) {
            this.xx = this.xx.Substring(0, 16);
        }

        if (this.kod != null && this.kod.Length > 10) {
            this.kod = this.kod.Substring(0, 10);
        }

        if (this.operacia != null && this.operacia.Length > 250) {
            this.operacia = this.operacia.Substring(0, 250);
        }

        if (this.detail != null && this.detail.Length > 250) {
            this.detail = this.detail.Substring(0, 250);
        }

        if (this.kasa != null && this.kasa.Length > 6) {
            this.kasa = this.kasa.Substring(0, 6);
        }

    }
}
