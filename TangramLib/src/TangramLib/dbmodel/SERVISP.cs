/*
 * Holds xh, which Normalize caps at 10 characters, and poznamka, which Normalize leaves at any
 * length.
 */
namespace TangramLib.dbmodel;

using System.Data.Common;

public class SERVISP: IDTO
{

public string? xh;
public string? poznamka;

    public void Normalize()
    {
        if (this.xh != null && this.xh.Length > 10) {
            this.xh = this.xh.Substring(0, 10);
        }

    }
}
