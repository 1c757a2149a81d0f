using System;
using Oracle.ManagedDataAccess.Client;

namespace TangramLib.dbmodel
{
    /// <summary>SKINTRASTAT — predkontácie intrastatu</summary>
    public class SKINTRASTAT : IDTO
    {
        /// <summary>audit: keyAuditName</summary>
        public string? xx;
        /// <summary>audit: citcislo</summary>
        public int? xc;
        /// <summary>audit: ídentifikátor záznamu, kt. kontroloval aktuálny stav-kód + dátum</summary>
        public string? xio;
        /// <summary>audit: dátum a čas identifikácie záznamu</summary>
        public DateTime? xid;
        /// <summary>audit: užívateľ, ktorý zmenil aktuálne číslo</summary>
        public string? xuo;
        /// <summary>audit: dátum a čas aktualizácie záznamu</summary>
        public DateTime? xud;
        /// <summary>druh dokladu</summary>
        public string? uo;
        /// <summary>účel obchodnej operácie</summary>
        public string? obchod;
        /// <summary>typ dopravy</summary>
        public string? doprava;
        /// <summary>clausula dodacej podmienky</summary>
        public string? incoterm;
        /// <summary>kód státa EU</summary>
        public string? stat_eu;
        /// <summary>colný sadzobník</summary>
        public string? colsadz;
        /// <summary>švoda pôvodu</summary>
        public string? povod;
        /// <summary>kód kraja</summary>
        public string? kraj;
        /// <summary>netto hmotnosť predaj</summary>
        public decimal? pnetto;
        /// <summary>supplementárna jednotka predaj</summary>
        public decimal? pdmn;
        /// <summary>statistická cena predaj</summary>
        public decimal? pcena;
        /// <summary>netto hmotnosť nákup</summary>
        public decimal? vnetto;
        /// <summary>supplementárna jednotka nákup</summary>
        public decimal? vdmn;
        /// <summary>statistická cena nákup</summary>
        public decimal? vcena;

        /// <summary>Orezanie string hodnôt na maximálnu dĺžku definovanú v DB schéme.</summary>
        public void Normalize()
        {
            // Trims text fields in place to their column lengths. Nulls are skipped, and the
            // decimal weights, units and prices are left alone.
            if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
            if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
            if (uo != null && uo.Length > 6) uo = uo.Substring(0, 6);
            if (obchod != null && obchod.Length > 3) obchod = obchod.Substring(0, 3);
            if (doprava != null && doprava.Length > 6) doprava = doprava.Substring(0, 6);
            // incoterm and obchod keep 3 characters, while uo, doprava and povod keep 6.
            if (incoterm != null && incoterm.Length > 3) incoterm = incoterm.Substring(0, 3);
            // stat_eu and kraj keep 2 characters. The cut is by position only, e.g. "ABC" becomes
            // "AB", and no lookup or validation happens here.
            if (stat_eu != null && stat_eu.Length > 2) stat_eu = stat_eu.Substring(0, 2);
            // colsadz keeps its first 10 characters, so anything after the tenth is dropped.
            if (colsadz != null && colsadz.Length > 10) colsadz = colsadz.Substring(0, 10);
            if (povod != null && povod.Length > 6) povod = povod.Substring(0, 6);
            if (kraj != null && kraj.Length > 2) kraj = kraj.Substring(0, 2);
        }
    }
}
