using System;
using Oracle.ManagedDataAccess.Client;

namespace TangramLib.dbmodel
{
    /// <summary>SKDISP</summary>
    public class SKDISP : IDTO
    {
        /// <summary>položka číselníka skladov - cudzí kľúč</summary>
        public string? sklad;
        /// <summary>kód tovaru v skladovej evidencii</summary>
        public string? kod;
        /// <summary>aktuálny stav tovaru</summary>
        public decimal? stav;
        /// <summary>rozpracované objednávky</summary>
        public decimal? rozprac;
        /// <summary>blokované objednávkami</summary>
        public decimal? obp;
        /// <summary>blokované pre pokladnicu</summary>
        public decimal? pckasa;
        /// <summary>disponibilné množstvo na výdaj</summary>
        public decimal? disp;
        /// <summary>blokované na nákup a vo výrobe</summary>
        public decimal? obpn;
        /// <summary>dátum a čas aktualizácie záznamu</summary>
        public DateTime? xd;

        /// <summary>Orezanie string hodnôt na maximálnu dĺžku definovanú v DB schéme.</summary>
        public void Normalize()
        {
            // Only the two key strings are trimmed. stav, the blocked amounts and disp are passed
            // through as given, and disp is not recomputed from them here.
            if (sklad != null && sklad.Length > 3) sklad = sklad.Substring(0, 3);
            // A 25-character code keeps its first 20 characters.
            if (kod != null && kod.Length > 20) kod = kod.Substring(0, 20);
        }
    }
}
