using System;
using Oracle.ManagedDataAccess.Client;

namespace TangramLib.dbmodel
{
    /// <summary>SKINVH</summary>
    public class SKINVH : IDTO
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
        /// <summary>položka číselníka skladovej evidencie-Protokol - cudzí kľúč</summary>
        public string? xp;
        /// <summary>názov inventúry</summary>
        public string? nazov;
        /// <summary>priebeh predbežnej inventúry - F-nový, E-editácia,P-ukončená</summary>
        public string? stav;
        /// <summary>dátum predbežnej inventúry</summary>
        public DateOnly? datum;
        /// <summary>položka číselníka skladov-cudzí kľúč</summary>
        public string? sklad;
        /// <summary>filter položiek v inventúre</summary>
        public string? filter;
        /// <summary>poznámka</summary>
        public string? poznamka;
        /// <summary>dok. číslo centrálnej úrovne</summary>
        public string? pc_censkup;
        /// <summary>typ dokumentu</summary>
        public string? pc_adrtyp;
        /// <summary>adresa úrovne na ktorej je dokument vedený</summary>
        public string? pc_adresa;

        /// <summary>Orezanie string hodnôt na maximálnu dĺžku definovanú v DB schéme.</summary>
        public void Normalize()
        {
            // Trims text fields in place to their column lengths. Null values stay null, and datum
            // is not touched.
            if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
            if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
            // xp, pc_censkup, pc_adrtyp and pc_adresa all share the same 6-character limit.
            if (xp != null && xp.Length > 6) xp = xp.Substring(0, 6);
            if (nazov != null && nazov.Length > 60) nazov = nazov.Substring(0, 60);
            // stav keeps a single character, which is enough for the one-letter states F, E and P.
            // A longer word keeps only its first letter, e.g. "Edit" becomes "E".
            if (stav != null && stav.Length > 1) stav = stav.Substring(0, 1);
            if (sklad != null && sklad.Length > 3) sklad = sklad.Substring(0, 3);
            // filter and poznamka keep 250 characters. A longer filter expression is cut mid-text
            // rather than rejected.
            if (filter != null && filter.Length > 250) filter = filter.Substring(0, 250);
            if (poznamka != null && poznamka.Length > 250) poznamka = poznamka.Substring(0, 250);
            if (pc_censkup != null && pc_censkup.Length > 6) pc_censkup = pc_censkup.Substring(0, 6);
            if (pc_adrtyp != null && pc_adrtyp.Length > 6) pc_adrtyp = pc_adrtyp.Substring(0, 6);
            if (pc_adresa != null && pc_adresa.Length > 6) pc_adresa = pc_adresa.Substring(0, 6);
        }
    }
}
