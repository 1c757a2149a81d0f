using System;
using Oracle.ManagedDataAccess.Client;

namespace TangramLib.dbmodel
{
    /// <summary>SKNCENY</summary>
    public class SKNCENY : IDTO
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
        /// <summary>položka číselníka skladových kódov - cudzí kľúč</summary>
        public string? kod;
        /// <summary>mesiac.rok</summary>
        public string? obdobie;
        /// <summary>položka číselníka skladov - cudzí kľúč</summary>
        public string? sklad;
        /// <summary>eurová cena</summary>
        public decimal? cena;

        /// <summary>Orezanie string hodnôt na maximálnu dĺžku definovanú v DB schéme.</summary>
        public void Normalize()
        {
            // Trims text fields in place to their column lengths. cena is left unchanged.
            if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
            if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
            // kod and sklad use the 20- and 3-character limits shared with the other stock
            // records.
            if (kod != null && kod.Length > 20) kod = kod.Substring(0, 20);
            // obdobie keeps 6 characters. A 7-character value loses its last character, and the
            // text is not reformatted here.
            if (obdobie != null && obdobie.Length > 6) obdobie = obdobie.Substring(0, 6);
            if (sklad != null && sklad.Length > 3) sklad = sklad.Substring(0, 3);
        }
    }
}
