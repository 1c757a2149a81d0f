/*
 * Holds one record as public fields. Normalize cuts each of its five string fields to a fixed
 * maximum length in place and touches nothing else.
 */
namespace TangramLib.dbmodel;

using System.Data.Common;

public class PCKASAMSGH: IDTO
{
public string? xx;
public int? xc;
public string? xio;
public DateTime? xid;
public string? xuo;
public DateTime? xud;
public string? typ;
public string? text;
public DateTime? odoslane;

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

        // typ is capped at 3 characters: a value of length 5 keeps its first 3, while a null or
        // empty typ stays as it is.
        if (this.typ != null && this.typ.Length > 3) {
            this.typ = this.typ.Substring(0, 3);
        }

        if (this.text != null && this.text.Length > 250) {
            this.text = this.text.Substring(0, 250);
        }

    }    
}
