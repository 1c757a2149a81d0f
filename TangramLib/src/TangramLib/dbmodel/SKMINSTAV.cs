using System;
using Oracle.ManagedDataAccess.Client;

namespace TangramLib.dbmodel
{
    /// <summary>SKMINSTAV</summary>
    public class SKMINSTAV : IDTO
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
        /// <summary>položka číselníka skladov-cudzí kľúč</summary>
        public string? sklad;
        /// <summary>minimálna hodnota pre nákup</summary>
        public decimal? mins;
        /// <summary>maximálna hodnota pre nákup</summary>
        public decimal? maxs;
        /// <summary>minimálna hodnota pre výrobu</summary>
        public decimal? minh;
        /// <summary>maximálna hodnota pre výrobu</summary>
        public decimal? maxh;
        /// <summary>minimálne hodnota pre aviso</summary>
        public decimal? mina;
        /// <summary>maximálna hodnota pre aviso</summary>
        public decimal? maxa;
        /// <summary>platnosť minimálnych hodnôt pre výrobu od zadaného dátumu</summary>
        public DateOnly? dhfrom;
        /// <summary>platnosť minimálnych hodnôt pre výrobu do zadaného dátumu</summary>
        public DateOnly? dhto;
        /// <summary>platnosť minimálnych hodnôt pre aviso od zadaného dátumu</summary>
        public DateOnly? dafrom;
        /// <summary>platnosť minimálnych hodnôt pre aviso do zadaného dátumu</summary>
        public DateOnly? dato;
        /// <summary>popis tovaru</summary>
        public string? poznamka;
        /// <summary>objednávať balíkmi</summary>
        public string? objbal;
        /// <summary>Objednávky ignorovat pri pripomienkovaní skladových pohybov</summary>
        public bool f_zakazobv;
        /// <summary>Zákaz prijmu na sklad</summary>
        public bool f_zakazprijem;
        /// <summary>Zákaz predaja zo skladu</summary>
        public bool f_zakazpredaj;

        /// <summary>Orezanie string hodnôt na maximálnu dĺžku definovanú v DB schéme.</summary>
        public void Normalize()
        {
            // Trims text fields in place to their column lengths. The min and max values, validity
            // dates and the three bool bans are neither checked nor changed, so a minimum above
            // its maximum passes through.
            if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
            if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
            if (kod != null && kod.Length > 20) kod = kod.Substring(0, 20);
            // sklad keeps 3 characters, the same as in SKDISP and SKLADR, so a kod and sklad pair
            // stays comparable with those records after trimming.
            if (sklad != null && sklad.Length > 3) sklad = sklad.Substring(0, 3);
            // poznamka keeps its first 60 characters.
            if (poznamka != null && poznamka.Length > 60) poznamka = poznamka.Substring(0, 60);
            // objbal keeps a single character, so longer input keeps only its first letter.
            if (objbal != null && objbal.Length > 1) objbal = objbal.Substring(0, 1);
        }
    }
}
