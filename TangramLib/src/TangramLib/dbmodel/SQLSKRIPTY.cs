/*
 * Carries one record whose strings include a long skript field, plus a bool flag. Normalize cuts
 * xx to 12 characters, xio and xuo to 30, nazov to 60 and skript to 2000.
 */
using System;

namespace TangramLib.dbmodel
{
    public class SQLSKRIPTY : IDTO
    {
        public string xx;
        public int? xc;
        public string xio;
        public DateTime? xid;
        public string xuo;
        public DateTime? xud;
        public string nazov;
        public string skript;
        public bool ochrana;

        public void Normalize()
        {
            if (xx != null && xx.Length > 12) xx = xx.Substring(0, 12);
            if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
            if (nazov != null && nazov.Length > 60) nazov = nazov.Substring(0, 60);
            // A skript longer than 2000 characters silently loses its tail, and the caller gets no
            // signal that anything was cut.
            if (skript != null && skript.Length > 2000) skript = skript.Substring(0, 2000);
        }
    }
}
