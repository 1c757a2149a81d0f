/*
 * Holds one record as public fields. Normalize cuts each of its eleven string fields to a fixed
 * maximum length and leaves the nullable numbers xc, xn and mn and the timestamps xid and xud as
 * set. It works on current values only, so it belongs after the fields are filled.
 */
using System;

namespace TangramLib.dbmodel
{
    public class SKTRACKR : IDTO
    {
        public string xx;
        public int? xc;
        public string xio;
        public DateTime? xid;
        public string xuo;
        public DateTime? xud;
        public string xh;
        public int? xn;
        public string kod;
        public string gtin;
        public string uitype;
        public string uicode;
        public string sscc;
        public string poznamka;
        public string error;
        /// <summary>
        /// mn is a nullable decimal that Normalize does not touch.
        /// </summary>
        public decimal? mn;

        public void Normalize()
        {
            if (xx != null && xx.Length > 16) { xx = xx.Substring(0, 16); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
            if (xh != null && xh.Length > 16) { xh = xh.Substring(0, 16); }
            if (kod != null && kod.Length > 20) { kod = kod.Substring(0, 20); }
            // gtin is cut to 14 characters and sscc to 18 by length alone, with no check on the
            // content, so a 16-character gtin keeps its first 14 characters whatever they are.
            if (gtin != null && gtin.Length > 14) { gtin = gtin.Substring(0, 14); }
            if (uitype != null && uitype.Length > 1) { uitype = uitype.Substring(0, 1); }
            if (uicode != null && uicode.Length > 50) { uicode = uicode.Substring(0, 50); }
            if (sscc != null && sscc.Length > 18) { sscc = sscc.Substring(0, 18); }
            if (poznamka != null && poznamka.Length > 250) { poznamka = poznamka.Substring(0, 250); }
            if (error != null && error.Length > 120) { error = error.Substring(0, 120); }
        }
    }
}
