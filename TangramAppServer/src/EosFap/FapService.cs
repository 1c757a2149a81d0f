using TangramLib.core;
using TangramLib.db;

namespace TangramAppServer.EosFap;

/// <summary>
/// Writes received invoices (FAP) into the schema given to the constructor.
/// </summary>
public class FapService(string? schema = null)
{
    /// <summary>
    /// Gives the invoice a new key and inserts the head, its rows (xh, xn) and its lines (xx, xh).
    /// </summary>
    public async Task Save(FapModel fap)
    {
        using var sql = new Sql(schema);
        fap.Head.xx = Values.CreateId();
        await sql.InsertAsync(fap.Head);

        int xn = 1;
        foreach (var row in fap.Rows)
        {
            row.xh = fap.Head.xx;
            row.xn = xn++;
            await sql.InsertAsync(row);
        }

        foreach (var item in fap.Items)
        {
            item.xx = Values.CreateId();
            item.xh = fap.Head.xx;
            await sql.InsertAsync(item);
        }
    }
}
