/*
 * Holds one record of kod, sklad, miesto, sarza, two dates and a decimal? stav. Normalize trims
 * the four strings to 20, 3, 16 and 20 characters and never touches the dates or stav.
 */
namespace TangramLib.dbmodel;

using System.Data.Common;

public class RSSTAV: IDTO
{
public string? kod;
public string? sklad;
public string? miesto;
public string? sarza;
public DateOnly? d_vyroba;
public DateOnly? d_spotreba;
public decimal? stav;

    public void Normalize()
    {
        if (this.kod != null && this.kod.Length > 20) {
            this.kod = this.kod.Substring(0, 20);
        }

        if (this.sklad != null && this.sklad.Length > 3) {
            this.sklad = this.sklad.Substring(0, 3);
        }

        if (this.miesto != null && this.miesto.Length > 16) {
            this.miesto = this.miesto.Substring(0, 16);
        }

        if (this.sarza != null && this.sarza.Length > 20) {
            this.sarza = this.sarza.Substring(0, 20);
        }

    }    
}
