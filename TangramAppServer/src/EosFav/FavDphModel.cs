/*
 * Data class that extends FAVROZUCT with two nullable strings and a nullable date.
 */
using System;
using TangramLib.dbmodel;

namespace TangramAppServer.EosFav;

public class FavDphModel : FAVROZUCT
{
    public string? FavxxDf;
    public string? FavxxFaktc;
    public DateOnly? FavxxDzauct;
}
