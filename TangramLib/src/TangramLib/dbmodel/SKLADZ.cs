using System;
using Oracle.ManagedDataAccess.Client;

namespace TangramLib.dbmodel
{
    /// <summary>SKLADZ</summary>
    public class SKLADZ : IDTO
    {
        /// <summary>audit: keyAuditName</summary>
        public string? xx;
        /// <summary>audit: pevné číslo záznamu pre súbory s duplicitným kľúčom</summary>
        public string? xh;
        /// <summary>väzba na SKLADH.xx</summary>
        public string? skladhxx;
        /// <summary>audit: pevné číslo záznamu pre súbory s duplicitným kľúčom</summary>
        public int? xn;
        /// <summary>číslo záznamu pozičného lístka – SKLREZ.xx</summary>
        public string? kalrxx;
        /// <summary>adresa skladového miesta – SKOBPOL.xx</summary>
        public string? obprxx;
        /// <summary>dátum inkurantu</summary>
        public DateOnly? datum;
        /// <summary>sklad</summary>
        public string? sklad;
        /// <summary>kód tovaru</summary>
        public string? kod;
        /// <summary>prijmute mnozstvo</summary>
        public decimal? mnp;
        /// <summary>vydané mnozstvo</summary>
        public decimal? mnv;
        /// <summary>adresa miesta na sklade</summary>
        public string? miesto;
        /// <summary>upresňujúca adresa miesta na sklade</summary>
        public string? miesto2;
        /// <summary>exspiracia</summary>
        public string? sarza;
        /// <summary>dátum výroby</summary>
        public DateOnly? d_vyroba;
        /// <summary>dátum spotreby</summary>
        public DateOnly? d_spotreba;
        /// <summary>sscc kód pre kódované hladovanie</summary>
        public string? sscc;
        /// <summary>devicexx číslo datakolektora</summary>
        public string? device;
        /// <summary>popis dokladu</summary>
        public string? poznamka;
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

        /// <summary>Orezanie string hodnôt na maximálnu dĺžku definovanú v DB schéme.</summary>
        public void Normalize()
        {
            // Trims text fields in place to their column lengths. Nulls are skipped, and
            // quantities, dates and audit numbers stay as given. Each line is independent, so the
            // audit strings being trimmed last does not change the result.
            if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
            if (xh != null && xh.Length > 16) xh = xh.Substring(0, 16);
            // skladhxx, kalrxx and obprxx are record keys and share the 16-character limit of xx.
            if (skladhxx != null && skladhxx.Length > 16) skladhxx = skladhxx.Substring(0, 16);
            if (kalrxx != null && kalrxx.Length > 16) kalrxx = kalrxx.Substring(0, 16);
            if (obprxx != null && obprxx.Length > 16) obprxx = obprxx.Substring(0, 16);
            if (sklad != null && sklad.Length > 3) sklad = sklad.Substring(0, 3);
            if (kod != null && kod.Length > 20) kod = kod.Substring(0, 20);
            if (miesto != null && miesto.Length > 16) miesto = miesto.Substring(0, 16);
            // miesto and miesto2 each keep 16 characters on their own. Text beyond that in either
            // field is dropped, not carried into the other.
            if (miesto2 != null && miesto2.Length > 16) miesto2 = miesto2.Substring(0, 16);
            if (sarza != null && sarza.Length > 20) sarza = sarza.Substring(0, 20);
            if (sscc != null && sscc.Length > 18) sscc = sscc.Substring(0, 18);
            // device keeps 30 characters and poznamka keeps 60.
            if (device != null && device.Length > 30) device = device.Substring(0, 30);
            if (poznamka != null && poznamka.Length > 60) poznamka = poznamka.Substring(0, 60);
            if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
        }
    }
}
