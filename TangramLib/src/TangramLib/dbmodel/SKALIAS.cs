using System;
using Oracle.ManagedDataAccess.Client;

namespace TangramLib.dbmodel
{
    /// <summary>SKALIAS — ekvivalents EAN po kódoch</summary>
    public class SKALIAS : IDTO
    {
        /// <summary>audit: keyAuditName</summary>
        public string? xx;
        /// <summary>audit: citcislo</summary>
        public int? xc;
        /// <summary>audit: ídentifikátor záznamu, kt. kontroloval aktuálny stav</summary>
        public string? xio;
        /// <summary>audit: dátum a čas identifikácie záznamu</summary>
        public DateTime? xid;
        /// <summary>audit: užívateľ, ktorý zmenil aktuálne číslo</summary>
        public string? xuo;
        /// <summary>audit: dátum a čas aktualizácie záznamu</summary>
        public DateTime? xud;
        /// <summary>audit: položka číselníka skladových kódov - cudzí kľúč</summary>
        public string? kod;
        /// <summary>ALIAS</summary>
        public string? @alias;
        /// <summary>skladový kód ekvivalentu</summary>
        public string? akod;
        /// <summary>názov tovaru ekvivalentu</summary>
        public string? anazov;
        /// <summary>EAN ekvivalentu</summary>
        public string? aean;
        /// <summary>Balenie</summary>
        public int? abalenie;
        /// <summary>MJ</summary>
        public string? amj;

        /// <summary>Orezanie string hodnôt na maximálnu dĺžku definovanú v DB schéme.</summary>
        public void Normalize()
        {
            // Trims each text field in place to its column length. Null values and values within
            // the limit stay as they are, so calling it again changes nothing. Number and date
            // fields are not touched.
            if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
            if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
            if (kod != null && kod.Length > 20) kod = kod.Substring(0, 20);
            // The alias keeps at most 6 characters, e.g. "ABCDEFGH" becomes "ABCDEF".
            if (@alias != null && @alias.Length > 6) @alias = @alias.Substring(0, 6);
            if (akod != null && akod.Length > 20) akod = akod.Substring(0, 20);
            // The equivalent's name keeps its first 200 characters. The length is counted in .NET
            // chars, not bytes.
            if (anazov != null && anazov.Length > 200) anazov = anazov.Substring(0, 200);
            if (aean != null && aean.Length > 16) aean = aean.Substring(0, 16);
            if (amj != null && amj.Length > 3) amj = amj.Substring(0, 3);
        }
    }
}
