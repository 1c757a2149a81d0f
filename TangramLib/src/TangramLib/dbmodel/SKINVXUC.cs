using Oracle.ManagedDataAccess.Client;

namespace TangramLib.dbmodel
{
    /// <summary>SKINVXUC</summary>
    public class SKINVXUC : IDTO
    {
        /// <summary>cudzí kľúč na hodnotu SKINVH.xx</summary>
        public string? xh;
        /// <summary>cudzí kľúč na hodnotu SKINVR.kod</summary>
        public string? kod;
        /// <summary>zostávajúce množstvo</summary>
        public decimal? mnuct;
        /// <summary>nové množstvo</summary>
        public decimal? mnskut;
        /// <summary>počiatočná cena po prekrytí riadkom uzávierky</summary>
        public decimal? ncuct;
        /// <summary>nová obstarávacia cena</summary>
        public decimal? ncrozd;
        /// <summary>predajná cena bez DPH</summary>
        public decimal? nc;
        /// <summary>predajná cena s DPH</summary>
        public decimal? pc;
        /// <summary>determinuje zdroj nových cien – R = prepísané, D = nové cenotvorbou</summary>
        public string? ncorig;

        /// <summary>Orezanie string hodnôt na maximálnu dĺžku definovanú v DB schéme.</summary>
        public void Normalize()
        {
            // Trims xh and kod to the same lengths used in SKINVH and SKINVR. Quantities and
            // prices are not changed.
            if (xh != null && xh.Length > 16) xh = xh.Substring(0, 16);
            if (kod != null && kod.Length > 20) kod = kod.Substring(0, 20);
            // ncorig keeps one character, which is enough for the R or D source flag. For example,
            // "Rewritten" becomes "R".
            if (ncorig != null && ncorig.Length > 1) ncorig = ncorig.Substring(0, 1);
        }
    }
}
