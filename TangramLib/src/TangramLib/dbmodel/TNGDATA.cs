/*
 * Three-field record. Normalize cuts xo to 30 characters and data to 2000, and leaves xn as given.
 */
namespace TangramLib.dbmodel
{
    public class TNGDATA : IDTO
    {
        public string xo;
        public int? xn;
        public string data;

        public void Normalize()
        {
            if (xo != null && xo.Length > 30) xo = xo.Substring(0, 30);
            if (data != null && data.Length > 2000) data = data.Substring(0, 2000);
        }
    }
}
