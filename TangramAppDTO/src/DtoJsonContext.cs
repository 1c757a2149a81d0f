using System.Collections.Generic;
using System.Text.Json.Serialization;
using TangramAppDTO.Configuration;
using TangramAppDTO.Lookup;

namespace TangramAppDTO
{
    [JsonSerializable(typeof(SrvConfigQry))]
    [JsonSerializable(typeof(List<LookupItemBase>))]
    public sealed partial class DtoJsonContext : JsonSerializerContext
    {
    }
}
