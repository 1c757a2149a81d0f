using Oracle.ManagedDataAccess.Client;

namespace TangramLib.dbmodel
{
    /// <summary>SKLADX</summary>
    public class SKLADX : IDTO
    {
        /// <summary>cudzí kľúč na hodnotu SKLADX.skladhxx</summary>
        public string? xh;
        /// <summary>audit: pevné číslo záznamu pre súbory s duplicitným kľúčom</summary>
        public int? xn;
        /// <summary>nová obstarávacia cena</summary>
        public decimal? nadcena;
        /// <summary>prijmute mnozstvo</summary>
        public decimal? mnp;
        /// <summary>vydané mnozstvo-zostatok zo zobratí prijemky</summary>
        public decimal? mnv;
        /// <summary>audit: keyAuditName riadka objednávky prijatej</summary>
        public string? vazbaxx;

        /// <summary>Orezanie string hodnôt na maximálnu dĺžku definovanú v DB schéme.</summary>
        public void Normalize()
        {
            // Only the two key strings are trimmed, both to 16 characters like the keys they refer
            // to. nadcena, mnp and mnv pass unchanged.
            if (xh != null && xh.Length > 16) xh = xh.Substring(0, 16);
            if (vazbaxx != null && vazbaxx.Length > 16) vazbaxx = vazbaxx.Substring(0, 16);
        }
    }
}
