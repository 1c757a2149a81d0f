/*
 * Record of a report string and five int? fields. Normalize cuts only report, to 64 characters,
 * and never checks the numbers.
 */
namespace TangramLib.dbmodel
{
    public class TN_REPORT : IDTO
    {
        public string report;
        public int? rok;
        public int? zobrazene;
        public int? vytlacene;
        public int? pdf;
        public int? xls;

        public void Normalize()
        {
            if (report != null && report.Length > 64) report = report.Substring(0, 64);
        }
    }
}
