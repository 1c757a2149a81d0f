/*
 * Loads an issued invoice and everything linked to it into one FavModel, and records the invoice's
 * e-invoice state. Load works on a single Sql opened for the constructor's schema. It reads the
 * head first, because the buyer, document type, bank account and branch lookups all take their
 * keys from the head's fields. The VAT rows, stock documents and delivery-note lines are then read
 * by the invoice id through FAVROZUCT. SetEinvStatus opens its own Sql and changes only the two
 * e-invoice columns of the FAV row.
 */
using TangramLib.core;
using TangramLib.db;

namespace TangramAppServer.EosFav;

/// <summary>
/// Reads issued invoices (FAV) with everything the e-invoice and the PDF need, in the schema
/// given to the constructor.
/// </summary>
public class FavService(string? schema = null)
{
    /// <summary>
    /// Delivery-note lines of the invoice, with the product, the order, the buyer's code and the
    /// e-invoice unit, aliased to the FavItemModel names.
    /// </summary>
    private const string SelectItems =
        "SELECT r.xh AS skladhxx, r.xx AS skladrxx, h.druhdok, h.cdok, h.datum, h.d_termin, h.objcis, r.kod, r.xn,\n" +
        " r.mnv, r.cm_cenn, r.zlava, r.cm_bdph, r.cm_suma, r.sadzba_dph, r.flg_dph, t.nazov, t.mj, m.edixx AS mjefa,\n" +
        " t.part_no, t.povod, t.klasifikacia, t.colsadz, t.certifikat, r.kategoria, t.balenie,\n" +
        " o.druhdok AS obpdruhdok, o.cdok AS obpcdok, o.extcis AS obpextcis, o.datum AS obpdatum,\n" +
        " ef.eanfirma AS edifirma, ef.eanpobocka AS edipobocka, a.akod AS alterkod, t.ean AS barcode\n" +
        "FROM SKLADR r\n" +
        " JOIN SKLADH h ON h.xx=r.xh\n" +
        " LEFT JOIN TOVARY t ON t.xx=r.kod\n" +
        " LEFT JOIN EDIMERJED m ON m.merjed=t.mj\n" +
        " LEFT JOIN OBPH o ON o.xx=r.obpxx\n" +
        " LEFT JOIN FIRMY f ON f.xx=h.firma\n" +
        " LEFT JOIN SKALIAS a ON a.alias=f.skalias and a.kod=r.kod\n" +
        " LEFT JOIN EDIFIRMY ef ON ef.firma=h.firma and ef.pobocka=h.pobocka\n" +
        "WHERE r.xh IN (SELECT skladhxx FROM FAVROZUCT WHERE xh=:xh)\n" +
        "ORDER BY h.druhdok, h.cdok, r.xn";

    public async Task<FavModel> Load(string id)
    {
        using var sql = new Sql(schema);
        var fav = new FavModel();
        // Only this lookup's result is checked; a missing invoice stops the load with
        // KeyNotFoundException before any other query runs.
        if (!await sql.FindByIdAsync(fav.Head, id))
            throw new KeyNotFoundException("Faktúra nenájdená v databáze, id=" + id);

        // The same :xh binding serves the three row queries below, so the VAT rows, stock
        // documents and items all belong to this invoice id.
        var key = new Map { { "xh", id } };
        await sql.FindByIdAsync(fav.Sup, "0");
        await sql.FindByIdAsync(fav.Buy, fav.Head.firma);
        await sql.FindByIdAsync(fav.Dfv, fav.Head.df);
        await sql.FindByIdAsync(fav.Fin, fav.Head.c_kodbuctu);
        // The footer text is fetched only when the document type names a footer; otherwise
        // FooterText keeps whatever FavModel gives it.
        if (fav.Dfv.footer != null)
            fav.FooterText = await sql.FindStringAsync("SELECT text FROM C_TEXT WHERE xx=:xx", new Map { { "xx", fav.Dfv.footer } });

        // The LEFT JOIN keeps VAT rows that point to no other FAV. Where a row does point to one
        // through favxx, that invoice's df, faktc and d_zauct come along under the favxx* aliases.
        fav.Dph = await sql.ReadRowsAsync<FavDphModel>(
            "SELECT r.*, f.df AS favxxdf, f.faktc AS favxxfaktc, f.d_zauct AS favxxdzauct FROM FAVROZUCT r LEFT JOIN FAV f ON f.xx=r.favxx WHERE r.xh=:xh ORDER BY r.xn", key);
        // This query sorts by druhdok and cdok, the same first two keys as SelectItems, so the
        // headers and their lines come back in matching document order.
        fav.Skladh = await sql.ReadRowsAsync<TangramLib.dbmodel.SKLADH>(
            "SELECT * FROM SKLADH WHERE xx IN (SELECT skladhxx FROM FAVROZUCT WHERE xh=:xh) ORDER BY druhdok, cdok", key);
        fav.Items = await sql.ReadRowsAsync<FavItemModel>(SelectItems, key);

        fav.EdiAdresaCentrala = await sql.FindStringAsync("SELECT eanbuyer FROM EDIADRESA WHERE xx=:xx", new Map { { "xx", "0" } });
        // The branch EAN needs both firma and pobocka, so it is looked up only when the invoice
        // has a branch; otherwise EdiFirmaPobocka is left unset.
        if (fav.Head.pobocka != null)
            fav.EdiFirmaPobocka = await sql.FindStringAsync("SELECT eanpobocka FROM EDIFIRMY WHERE firma=:firma and pobocka=:pobocka",
                new Map { { "firma", fav.Head.firma }, { "pobocka", fav.Head.pobocka } });
        return fav;
    }

    /// <summary>
    /// Records the e-invoice state (efastav) and its message (efapozn) on the FAV row.
    /// </summary>
    public async Task SetEinvStatus(string id, string status, string message)
    {
        using var sql = new Sql(schema);
        // The update finds the row by its xx column and writes efastav and efapozn; no other
        // column of the invoice is touched.
        await sql.UpdateAsync("FAV", "xx", id, new Map { { "efastav", status }, { "efapozn", message } });
    }
}
