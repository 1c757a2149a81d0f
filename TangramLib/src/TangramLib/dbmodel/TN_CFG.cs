/*
 * Two strings. Normalize cuts kluc to 128 characters and leaves hodnota at any length.
 */
namespace TangramLib.dbmodel
{
    public class TN_CFG : IDTO
    {
        public string kluc;
        public string hodnota;

        public void Normalize()
        {
            if (kluc != null && kluc.Length > 128) kluc = kluc.Substring(0, 128);
        }
    }
}
