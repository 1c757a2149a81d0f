using Oracle.ManagedDataAccess.Client;

namespace TangramLib.dbmodel
{
    /// <summary>SKPOCOBALY</summary>
    public class SKPOCOBALY : IDTO
    {
        /// <summary>audit: keyAuditName</summary>
        public string? xx;
        /// <summary>audit: citcislo</summary>
        public int? xc;
        /// <summary>položka číselníka skladových kódov - cudzí kľúč</summary>
        public string? kod;
        /// <summary>položka číselníka firiem - cudzí kľúč</summary>
        public string? firma;
        /// <summary>položka číselníka závodov - cudzí kľúč</summary>
        public string? pobocka;
        /// <summary>položka číselníka firmy a pobočky - cudzí kľúč</summary>
        public string? uo;
        /// <summary>množstvo 1 balíka</summary>
        public int? mn;

        /// <summary>Orezanie string hodnôt na maximálnu dĺžku definovanú v DB schéme.</summary>
        public void Normalize()
        {
            // Trims the key strings in place. mn, the quantity per package, is not checked, so
            // zero or negative values pass through.
            if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
            if (kod != null && kod.Length > 20) kod = kod.Substring(0, 20);
            if (firma != null && firma.Length > 10) firma = firma.Substring(0, 10);
            if (pobocka != null && pobocka.Length > 6) pobocka = pobocka.Substring(0, 6);
            // uo keeps 6 characters, the same as pobocka.
            if (uo != null && uo.Length > 6) uo = uo.Substring(0, 6);
        }
    }
}
