/*
 * Holds one record as public fields. Normalize cuts each of its nine string fields to a fixed
 * length in place, and never changes cas or exportovane.
 */
namespace TangramLib.dbmodel;

using System.Data.Common;

public class PCKASATERMINAL: IDTO
{
public string? xx;
public string? xh;
public string? pokladnik;
public DateTime? cas;
public string? kasa;
public string? operacia;
public string? chyba;
public string? ac;
public string? dokument;
public string? urcenie;
public bool exportovane;

    public void  Normalize()
    {
        if (this.xx != null && this.xx.Length > 16) {
            this.xx = this.xx.Substring(0, 16);
        }

        if (this.xh != null && this.xh.Length > 16) {
            this.xh = this.xh.Substring(0, 16);
        }

        if (this.pokladnik != null && this.pokladnik.Length > 30) {
            this.pokladnik = this.pokladnik.Substring(0, 30);
        }

        if (this.kasa != null && this.kasa.Length > 6) {
            this.kasa = this.kasa.Substring(0, 6);
        }

        if (this.operacia != null && this.operacia.Length > 50) {
            this.operacia = this.operacia.Substring(0, 50);
        }

        // chyba is capped at 10 here, far narrower than the 250 that PCKASAMSGR allows for its own
        // chyba field.
        if (this.chyba != null && this.chyba.Length > 10) {
            this.chyba = this.chyba.Substring(0, 10);
        }

        if (this.ac != null && this.ac.Length > 20) {
            this.ac = this.ac.Substring(0, 20);
        }

        // dokument allows up to 2000 characters and urcenie just 1, so a two-character urcenie
        // keeps only its first character.
        if (this.dokument != null && this.dokument.Length > 2000) {
            this.dokument = this.dokument.Substring(0, 2000);
        }

        if (this.urcenie != null && this.urcenie.Length > 1) {
            this.urcenie = this.urcenie.Substring(0, 1);
        }

    }    
}
