/*
 * Record with decimal? fields bodyplus and bodyminus, a DateOnly? datum, several strings, and the
 * xc, xio, xid, xuo and xud fields. Normalize cuts strings only. Nothing here links bodyplus to
 * bodyminus or rejects negative values.
 */
using System;

namespace TangramLib.dbmodel
{
    public class TALOS_BODY : IDTO
    {
        public string xx;
        public DateOnly? datum;
        public string karta;
        public string pohyb;
        public decimal? bodyplus;
        public decimal? bodyminus;
        public string popis;
        public string darcek;
        public string f_darcek;
        public string doktyp;
        public string dokxx;
        public string sklad;
        public int? xc;
        public string xio;
        public DateTime? xid;
        public string xuo;
        public DateTime? xud;

        public void Normalize()
        {
            if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
            if (karta != null && karta.Length > 20) karta = karta.Substring(0, 20);
            // pohyb and f_darcek keep a single character, so "ab" becomes "a".
            if (pohyb != null && pohyb.Length > 1) pohyb = pohyb.Substring(0, 1);
            if (popis != null && popis.Length > 250) popis = popis.Substring(0, 250);
            if (darcek != null && darcek.Length > 20) darcek = darcek.Substring(0, 20);
            if (f_darcek != null && f_darcek.Length > 1) f_darcek = f_darcek.Substring(0, 1);
            if (doktyp != null && doktyp.Length > 3) doktyp = doktyp.Substring(0, 3);
            if (dokxx != null && dokxx.Length > 16) dokxx = dokxx.Substring(0, 16);
            if (sklad != null && sklad.Length > 3) sklad = sklad.Substring(0, 3);
            // xio and xuo use the same 30-character limit they have in every other record in this
            // namespace.
            if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
        }
    }
}
