using System;
using Oracle.ManagedDataAccess.Client;

namespace TangramLib.dbmodel
{
    /// <summary>
    /// SKINVR- tabuľka s položkami predbežnej inventúry
    /// </summary>
    public class SKINVR : IDTO
    {
        /// <summary>
        /// audit:keyAuditName
        /// </summary>
        public string? xx;

        /// <summary>
        /// cudzí kľúč na hodnotu SKINVH.xx
        /// </summary>
        public string? xh;

        /// <summary>
        /// audit:citcislo
        /// </summary>
        public int? xc;

        /// <summary>
        /// audit: ídentifikátor záznamu, kt. kontroloval aktuálny stav
        /// </summary>
        public string? xio;

        /// <summary>
        /// audit: dátum a čas identifikácie záznamu
        /// </summary>
        public DateTime? xid;

        /// <summary>
        /// audit: užívateľ, ktorý zmenil aktuálne číslo
        /// </summary>
        public string? xuo;

        /// <summary>
        /// audit: dátum a čas aktualizácie záznamu
        /// </summary>
        public DateTime? xud;

        /// <summary>
        /// audit: pevné číslo záznamu pre súbory s duplicitným kľúčom
        /// </summary>
        public int? xn;

        /// <summary>pevné číslo pozičného lístka</summary>
        public int? list;

        /// <summary>položka skladového číselníka - cudzí kľúč</summary>
        public string? kod;

        /// <summary>zostávajúce množstvo</summary>
        public decimal? mn;

        /// <summary>nová obstarávacia cena</summary>
        public decimal? nadcena;

        /// <summary>pevná adresa skladového miesta č.1</summary>
        public string? miesto;

        /// <summary>evidenčné číslo výrobnej šarže</summary>
        public string? sarza;

        /// <summary>dátum výroby</summary>
        public DateOnly? d_vyroba;

        /// <summary>dátum exspirácie</summary>
        public DateOnly? d_spotreba;

        /// <summary>Serial Shipping Container Code pre FIFO evidenciu EAN-SSCC</summary>
        public string? sscc;

        /// <summary>informatívny text k záznamu pozičného lístka</summary>
        public string? poznamka;



        /// <summary>
        /// Trims the text fields in place to their column lengths. Nulls stay null, and list,
        /// quantities, prices and dates are untouched. Running it twice gives the same result as
        /// running it once.
        /// </summary>
        public void Normalize()
        {

            if (this.xx != null && this.xx.Length > 16) this.xx = this.xx.Substring(0, 16);   
            // xh uses the same 16-character limit as SKINVH.xx, the value it refers to. A header
            // key that already fits there passes through unchanged.
            if (this.xh != null && this.xh.Length > 16) this.xh = this.xh.Substring(0, 16);  
            if (this.xio != null && this.xio.Length > 30) this.xio = this.xio.Substring(0, 30);   
            if (this.xuo != null && this.xuo.Length > 30) this.xuo = this.xuo.Substring(0, 30);  
            if (this.kod != null && this.kod.Length > 20) this.kod = this.kod.Substring(0, 20);   
            // miesto is cut at 16 characters and sscc at 18. An 18-digit SSCC fits exactly, but a
            // longer value loses its tail.
            if (this.miesto != null && this.miesto.Length > 16) this.miesto = this.miesto.Substring(0, 16);  
            if (this.sarza != null && this.sarza.Length > 20) this.sarza = this.sarza.Substring(0, 20);   
            if (this.sscc != null && this.sscc.Length > 18) this.sscc = this.sscc.Substring(0, 18);
            // poznamka here keeps only 60 characters, not the 250 used for the header note in
            // SKINVH.
            if (this.poznamka != null && this.poznamka.Length > 60) this.poznamka = this.poznamka.Substring(0, 60);
        }
    }
}
