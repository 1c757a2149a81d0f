/*
 * Defines a lookup as a plain list of LookupItemBase entries, adding no members of its own.
 */
using System.Collections.Generic;

namespace TangramAppDTO.Lookup;

public class LookupBase: List<LookupItemBase>
{
}
