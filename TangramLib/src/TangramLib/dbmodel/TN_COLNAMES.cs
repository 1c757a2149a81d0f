/*
 * Record of seven strings. Normalize cuts tablename and columnname to 30 characters, locale to 3,
 * l_datafield, l_tabcolumn and l_print to 60, and l_tooltip to 250; null values stay null.
 */
namespace TangramLib.dbmodel
{
    public class TN_COLNAMES : IDTO
    {
        public string tablename;
        public string columnname;
        public string locale;
        public string l_datafield;
        public string l_tabcolumn;
        public string l_print;
        public string l_tooltip;

        public void Normalize()
        {
            if (tablename != null && tablename.Length > 30) tablename = tablename.Substring(0, 30);
            if (columnname != null && columnname.Length > 30) columnname = columnname.Substring(0, 30);
            // locale keeps 3 characters, so a five-character value such as "sk-SK" becomes "sk-".
            if (locale != null && locale.Length > 3) locale = locale.Substring(0, 3);
            if (l_datafield != null && l_datafield.Length > 60) l_datafield = l_datafield.Substring(0, 60);
            if (l_tabcolumn != null && l_tabcolumn.Length > 60) l_tabcolumn = l_tabcolumn.Substring(0, 60);
            if (l_print != null && l_print.Length > 60) l_print = l_print.Substring(0, 60);
            if (l_tooltip != null && l_tooltip.Length > 250) l_tooltip = l_tooltip.Substring(0, 250);
        }
    }
}
