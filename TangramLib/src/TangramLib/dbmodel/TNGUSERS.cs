/*
 * Record of six strings. Normalize cuts loginname and fullname to 30 characters, groupcode and
 * tema to 16, and aktivny to 1.
 */
namespace TangramLib.dbmodel
{
    public class TNGUSERS : IDTO
    {
        public string loginname;
        public string fullname;
        public string groupcode;
        public string tema;
        /// <summary>
        /// pristup is the only string here that Normalize does not cut, so a value of any length
        /// passes through.
        /// </summary>
        public string pristup;
        public string aktivny;

        public void Normalize()
        {
            if (loginname != null && loginname.Length > 30) loginname = loginname.Substring(0, 30);
            if (fullname != null && fullname.Length > 30) fullname = fullname.Substring(0, 30);
            if (groupcode != null && groupcode.Length > 16) groupcode = groupcode.Substring(0, 16);
            if (tema != null && tema.Length > 16) tema = tema.Substring(0, 16);
            if (aktivny != null && aktivny.Length > 1) aktivny = aktivny.Substring(0, 1);
        }
    }
}
