using System;
using Oracle.ManagedDataAccess.Client;

namespace TangramLib.dbmodel
{
    /// <summary>SKINVXRS</summary>
    public class SKINVXRS : IDTO
    {
        /// <summary>cudzí kľúč na hodnotu SKINVH.xx</summary>
        public string? xh;
        /// <summary>cudzí kľúč na hodnotu SKINVR.kod</summary>
        public string? kod;
        /// <summary>zostávajúce množstvo</summary>
        public decimal? mnuct;
        /// <summary>nové množstvo</summary>
        public decimal? mnskut;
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

        /// <summary>Orezanie string hodnôt na maximálnu dĺžku definovanú v DB schéme.</summary>
        public void Normalize()
        {
            // Only the key and placement strings are trimmed. The book and counted quantities,
            // mnuct and mnskut, are left as given.
            if (xh != null && xh.Length > 16) xh = xh.Substring(0, 16);
            if (kod != null && kod.Length > 20) kod = kod.Substring(0, 20);
            if (miesto != null && miesto.Length > 16) miesto = miesto.Substring(0, 16);
            // These use the same limits as the matching SKINVR fields: miesto 16, sarza 20 and
            // sscc 18. A value taken from an inventory line therefore fits here unchanged.
            if (sarza != null && sarza.Length > 20) sarza = sarza.Substring(0, 20);
            if (sscc != null && sscc.Length > 18) sscc = sscc.Substring(0, 18);
        }
    }
}
