using System.Collections.Generic;

namespace TangramAppDTO.Lookup;

public class LookupBase: List<LookupItemBase>
{
}

public record LookupItemBase(string Id, string Name)
{
    /// <summary>
    /// Concatenation turns a null Id or Name into an empty string, so Id "7" and Name "X" give "(7)
    /// X".
    /// </summary>
    public override string ToString() => "(" + Id + ") " + Name;
}
