/*
 * Pair of strings. Normalize cuts rola to 12 characters and objekt to 32, and leaves null values
 * alone.
 */
namespace TangramLib.dbmodel
{
    public class TN_PRAVA : IDTO
    {
        public string rola;
        public string objekt;

        public void Normalize()
        {
            if (rola != null && rola.Length > 12) rola = rola.Substring(0, 12);
            if (objekt != null && objekt.Length > 32) objekt = objekt.Substring(0, 32);
        }
    }
}
