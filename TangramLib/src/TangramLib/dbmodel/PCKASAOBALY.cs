/*
 * Holds a barcode string, a pckasaxx string and a DateOnly? datum. Normalize trims the two strings
 * to 32 and 16 characters and leaves datum alone.
 */
namespace TangramLib.dbmodel;

using System.Data.Common;

public class PCKASAOBALY: IDTO
{
public string? barcode;
public string? pckasaxx;
public DateOnly? datum;

    public void Normalize()
    {
        if (this.barcode != null && this.barcode.Length > 32) {
            this.barcode = this.barcode.Substring(0, 32);
        }

        if (this.pckasaxx != null && this.pckasaxx.Length > 16) {
            this.pckasaxx = this.pckasaxx.Substring(0, 16);
        }

    }    
}
