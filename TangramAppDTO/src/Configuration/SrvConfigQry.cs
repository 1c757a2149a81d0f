using System.Collections.Generic;
using TangramAppDTO.Lookup;

namespace TangramAppDTO.Configuration
{
    /// <summary>
    /// Stav konfigurovani modulu Srv v ramci DB prostredi Err
    /// </summary>
    public class SrvConfigQry
    {
        /// <summary>
        /// Agendovy system Elektronickeho fakturacniho adresare
        /// </summary>
        public string EfaAgent { get; set; }
        /// <summary>
        /// Uzivatelske jmeno do Elektronickeho fakturacniho adresare
        /// </summary>
        public string EfaLogin { get; set; }
        /// <summary>
        /// Heslo do Elektronickeho fakturacniho adresare
        /// </summary>
        public string EfaPsw { get; set; }
        /// <summary>
        /// Klasifikace EFA dokladu takove jako Faktura normal, Faktura zalohova, Dobropis, Vrubopis, atd
        /// Nothing here ties these values to an Id in the matching Lookup list.
        /// </summary>
        public string EfaDruhFaktura { get; set; }
        /// <summary>
        /// Klasifikace EFA dokladu takove jako Faktura normal, Faktura zalohova, Dobropis, Vrubopis, atd
        /// </summary>
        public string EfaDruhDobropis { get; set; }
        /// <summary>
        /// Klasifikace EFA dokladu takove jako Faktura normal, Faktura zalohova, Dobropis, Vrubopis, atd
        /// </summary>
        public string EfaDruhVrubopis { get; set; }
        /// <summary>
        /// Klasifikace EFA dokladu takove jako Faktura normal, Faktura zalohova, Dobropis, Vrubopis, atd
        /// </summary>
        public string EfaDruhZaloha { get; set; }
        /// <summary>
        /// Dostupne agendove systemy EFA
        /// These lists have no initializer, so they stay null until assigned.
        /// </summary>
        public List<LookupItemBase> Agents { get; set; }
        /// <summary>
        /// Dostupne druhy EFA dokladu takove jako Faktura normal, Faktura zalohova, Dobropis, Vrubopis, atd
        /// </summary>
        public List<LookupItemBase> LookupDruhFaktura { get; set; }
        /// <summary>
        /// Dostupne druhy EFA dokladu takove jako Faktura normal, Faktura zalohova, Dobropis, Vrubopis, atd
        /// </summary>
        public List<LookupItemBase> LookupDruhDobropis { get; set; }

        /// <summary>
        /// Dostupne druhy EFA dokladu takove jako Faktura normal, Faktura zalohova, Dobropis, Vrubopis, atd
        /// </summary>
        public List<LookupItemBase> LookupDruhVrubopis { get; set; }

        /// <summary>
        /// Dostupne druhy EFA dokladu takove jako Faktura normal, Faktura zalohova, Dobropis, Vrubopis, atd
        /// </summary>
        public List<LookupItemBase> LookupDruhZaloha { get; set; }

        public override string ToString() => $"E-faktura agent={EfaAgent} login={EfaLogin} psw={(string.IsNullOrEmpty(EfaPsw) ? "" : "***")}";
    }
}
