/*
 * Groups the data for one report: a header record, party and code records, and lists of rate rows,
 * SKLADH rows and items. The readonly fields always point to the same instances, while the lists
 * can be swapped.
 */
using System.Collections.Generic;
using TangramLib.dbmodel;

namespace TangramAppServer.EosFav;

/// <summary>
/// Represents data for report creation
/// </summary>
public class FavModel
{
    public readonly FAV Head = new ();
    public string? EdiAdresaCentrala;
    public string? EdiFirmaPobocka;
    public string FooterText = string.Empty;
    public readonly ADRESA Sup = new ();
    public readonly FIRMY Buy = new ();
    public readonly C_DFV Dfv = new ();
    public readonly C_FIN Fin = new ();

    public List<FavDphModel> Dph = new ();
    public List<SKLADH> Skladh = new ();
    public List<FavItemModel> Items = new ();

    /// <summary>
    /// Joins df and faktc with a slash, so df "A" and faktc "12" give "A/12". A null part becomes
    /// an empty string.
    /// </summary>
    public string GetDescription()
    {
        return Head.df + "/" + Head.faktc;
    }

    /// <summary>
    /// Same parts as GetDescription, joined with a hyphen instead, so the example gives "A-12".
    /// </summary>
    public string GetUniqueId()
    {
        return Head.df + "-" + Head.faktc;
    }
}
