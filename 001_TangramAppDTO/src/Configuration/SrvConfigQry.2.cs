using System.Collections.Generic;
using TangramAppDTO.Lookup;

namespace TangramAppDTO.Configuration;

public class SrvConfigQry
{
    public string EfaAgent { get; set; }
    public string EfaLogin { get; set; }
    public string EfaPsw { get; set; }
    /// <summary>
    /// Nothing here ties these values to an Id in the matching Lookup list.
    /// </summary>
    public string EfaDruhFaktura { get; set; }
    public string EfaDruhDobropis { get; set; }
    public string EfaDruhVrubopis { get; set; }
    public string EfaDruhZaloha { get; set; }

    /// <summary>
    /// These lists have no initializer, so they stay null until assigned.
    /// </summary>
    public List<LookupItemBase> Agents { get; set; }
    public List<LookupItemBase> LookupDruhFaktura { get; set; }
    public List<LookupItemBase> LookupDruhDobropis { get; set; }
    public List<LookupItemBase> LookupDruhVrubopis { get; set; }
    public List<LookupItemBase> LookupDruhZaloha { get; set; }

    public override string ToString() => $"E-faktura agent={EfaAgent} login={EfaLogin} psw={EfaPsw}";
}
