/*
 * Record of three strings. Normalize cuts kluc to 128 characters and uzivatel to 30, but never
 * cuts hodnota, so it keeps any length.
 */
namespace TangramLib.dbmodel
{
    public class TNGVAR : IDTO
    {
        public string kluc;
        public string uzivatel;
        public string hodnota;

        public void Normalize()
        {
            if (kluc != null && kluc.Length > 128) kluc = kluc.Substring(0, 128);
            if (uzivatel != null && uzivatel.Length > 30) uzivatel = uzivatel.Substring(0, 30);
        }
    }
}
