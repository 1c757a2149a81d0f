/*
 * Holds one record as public fields, including many pravo_ flags that cannot be null and default
 * to false. Normalize caps the seven string fields at fixed lengths and leaves every flag, plus
 * the int? and DateTime? fields, unchanged.
 */
namespace TangramLib.dbmodel;

using System.Data.Common;

public class PCKASAPOKL: IDTO
{
public string? xx;
public int? xc;
public string? xio;
public DateTime? xid;
public string? xuo;
public DateTime? xud;
public string? xp;
public string? nazov;
public string? heslo;
public string? kartakod;
/// <summary>
/// Each pravo_ field is a plain bool, so one that was never set reads as false rather than null.
/// </summary>
public bool pravo_predaj;
public bool pravo_vydaj_saloff;
public bool pravo_mazat;
public bool pravo_storno;
public bool pravo_zlava;
public bool pravo_cena;
public bool pravo_uzav_x;
public bool pravo_uzav_dz;
public bool pravo_uzav_mz;
public bool pravo_manazer;
public bool pravo_koniec;
public bool pravo_karta_pridel;
public bool pravo_karta_pridat;
public bool pravo_karta_zmenit;
public bool pravo_zasuvka;
public bool pravo_rklavesy;

    public void Normalize()
    {
        // xx in this class is capped at 8, not the 16 that most other classes here use for xx.
        if (this.xx != null && this.xx.Length > 8) {
            this.xx = this.xx.Substring(0, 8);
        }

        if (this.xio != null && this.xio.Length > 30) {
            this.xio = this.xio.Substring(0, 30);
        }

        if (this.xuo != null && this.xuo.Length > 30) {
            this.xuo = this.xuo.Substring(0, 30);
        }

        if (this.xp != null && this.xp.Length > 100) {
            this.xp = this.xp.Substring(0, 100);
        }

        if (this.nazov != null && this.nazov.Length > 30) {
            this.nazov = this.nazov.Substring(0, 30);
        }

        if (this.heslo != null && this.heslo.Length > 20) {
            this.heslo = this.heslo.Substring(0, 20);
        }

        if (this.kartakod != null && this.kartakod.Length > 20) {
            this.kartakod = this.kartakod.Substring(0, 20);
        }

    }    
}
