/*
 * Holds one record as public fields. Normalize cuts each string field that exceeds its limit down
 * to its leading characters. It leaves nulls, shorter strings, and the int? and DateTime? fields
 * alone.
 */
namespace TangramLib.dbmodel;

using System.Data.Common;

public class PCKASAMSGR: IDTO
{
public string? xx;
public int? xc;
public string? xio;
public DateTime? xid;
public string? xuo;
public DateTime? xud;
public string? xh;
public int? xn;
public string? kasa;
public string? precital;
public DateTime? precitane;
public string? chyba;

    public void Normalize()
    {
        if (this.xx != null && this.xx.Length > 16) {
            this.xx = this.xx.Substring(0, 16);
        }

        if (this.xio != null && this.xio.Length > 30) {
            this.xio = this.xio.Substring(0, 30);
        }

        if (this.xuo != null && this.xuo.Length > 30) {
            this.xuo = this.xuo.Substring(0, 30);
        }

        // xh shares the 16-character limit used for xx in this class.
        if (this.xh != null && this.xh.Length > 16) {
            this.xh = this.xh.Substring(0, 16);
        }

        if (this.kasa != null && this.kasa.Length > 6) {
            this.kasa = this.kasa.Substring(0, 6);
        }

        // precital is capped at 8. The similarly named precitane is a DateTime?, not a string, and
        // Normalize never changes it.
        if (this.precital != null && this.precital.Length > 8) {
            this.precital = this.precital.Substring(0, 8);
        }

        if (this.chyba != null && this.chyba.Length > 250) {
            this.chyba = this.chyba.Substring(0, 250);
        }

    }
}
