/*
 * Holds one record as public fields. Normalize cuts each of its eleven string fields to a fixed
 * maximum length, skips nulls, and leaves xc, datum, xid and xud as set. It has to run after the
 * fields are filled, because it only sees the values present at that moment.
 */
using System;

namespace TangramLib.dbmodel
{
    public class SKTRACKH : IDTO
    {
        public string xx;
        public int? xc;
        public string xio;
        public DateTime? xid;
        public string xuo;
        public DateTime? xud;
        public string xh;
        public string status;
        public string kategoria;
        public DateOnly? datum;
        public string dest_id;
        public string trans_mode;
        public string trans_vehicle;
        public string poznamka;
        public string ttt_response;

        public void Normalize()
        {
            if (xx != null && xx.Length > 16) { xx = xx.Substring(0, 16); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
            if (xh != null && xh.Length > 16) { xh = xh.Substring(0, 16); }
            // status, kategoria and trans_mode keep only their first character after Normalize.
            if (status != null && status.Length > 1) { status = status.Substring(0, 1); }
            if (kategoria != null && kategoria.Length > 1) { kategoria = kategoria.Substring(0, 1); }
            if (dest_id != null && dest_id.Length > 50) { dest_id = dest_id.Substring(0, 50); }
            if (trans_mode != null && trans_mode.Length > 1) { trans_mode = trans_mode.Substring(0, 1); }
            if (trans_vehicle != null && trans_vehicle.Length > 10) { trans_vehicle = trans_vehicle.Substring(0, 10); }
            if (poznamka != null && poznamka.Length > 250) { poznamka = poznamka.Substring(0, 250); }
            // ttt_response has the widest limit, 2000 characters; a 2500-character value keeps its
            // first 2000, and the rest is dropped without any signal to the caller.
            if (ttt_response != null && ttt_response.Length > 2000) { ttt_response = ttt_response.Substring(0, 2000); }
        }
    }
}
