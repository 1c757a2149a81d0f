/*
 * Mirrors one table row in public fields that callers fill directly. Normalize then shortens every
 * string field that is longer than the bpchar width noted beside it. Decimal, date, timestamp and
 * bool fields have no width and are never changed. The method works on the object in place and
 * returns nothing. Calling it again changes nothing, because every string already fits.
 */
using System;

namespace TangramLib.dbmodel
{
    public class FO_VYUCT : IDTO
    {
        public string? xx; // bpchar(20)
        public string? str; // bpchar(17)
        public string? osc; // bpchar(8)
        public DateOnly? datum; // date
        public string? kod; // bpchar(20)
        public string? cs; // bpchar(6)
        public string? px; // bpchar(1)
        /// <summary>
        /// dotacia is a plain bool, not nullable, so an instance whose value is never set reads
        /// false rather than null.
        /// </summary>
        public bool dotacia; // bool
        /// <summary>
        /// None of the numeric fields has a scale or limit checked here. Normalize leaves them
        /// exactly as assigned.
        /// </summary>
        public decimal? mn; // numeric
        public decimal? cena; // numeric
        public decimal? cenazam; // numeric
        public decimal? cenasf; // numeric
        public decimal? cenadz; // numeric
        public string? sposob; // bpchar(1)
        public string? popis; // bpchar(200)
        public string? kartatyp; // bpchar(1)
        public string? cas; // bpchar(5)
        public string? origmiesto; // bpchar(10)
        public string? origmodul; // bpchar(1)
        public string? origxx; // bpchar(16)
        public int? xc; // int4
        public string? xio; // bpchar(30)
        public DateTime? xid; // timestamp
        public string? xuo; // bpchar(30)
        public DateTime? xud; // timestamp

        /// <summary>
        /// Cuts each string field to its column width with Substring(0, n), and only when the value
        /// is longer than n. Each check looks at one field, so their order has no effect.
        /// </summary>
        public void Normalize()
        {
            if (this.xx != null && this.xx.Length > 20)
            {
                this.xx = this.xx.Substring(0, 20);
            }
            if (this.str != null && this.str.Length > 17)
            {
                this.str = this.str.Substring(0, 17);
            }
            if (this.osc != null && this.osc.Length > 8)
            {
                this.osc = this.osc.Substring(0, 8);
            }
            if (this.kod != null && this.kod.Length > 20)
            {
                this.kod = this.kod.Substring(0, 20);
            }
            if (this.cs != null && this.cs.Length > 6)
            {
                this.cs = this.cs.Substring(0, 6);
            }
            if (this.px != null && this.px.Length > 1)
            {
                this.px = this.px.Substring(0, 1);
            }
            if (this.sposob != null && this.sposob.Length > 1)
            {
                this.sposob = this.sposob.Substring(0, 1);
            }
            // popis has the largest limit in this class. A 250-character text keeps characters 0
            // to 199 and silently loses the last 50.
            if (this.popis != null && this.popis.Length > 200)
            {
                this.popis = this.popis.Substring(0, 200);
            }
            if (this.kartatyp != null && this.kartatyp.Length > 1)
            {
                this.kartatyp = this.kartatyp.Substring(0, 1);
            }
            // cas is capped at 5 characters, so a 7-character value keeps its first 5.
            if (this.cas != null && this.cas.Length > 5)
            {
                this.cas = this.cas.Substring(0, 5);
            }
            if (this.origmiesto != null && this.origmiesto.Length > 10)
            {
                this.origmiesto = this.origmiesto.Substring(0, 10);
            }
            // origmodul is capped at 1 character, so a value "AB" becomes "A".
            if (this.origmodul != null && this.origmodul.Length > 1)
            {
                this.origmodul = this.origmodul.Substring(0, 1);
            }
            if (this.origxx != null && this.origxx.Length > 16)
            {
                this.origxx = this.origxx.Substring(0, 16);
            }
            if (this.xio != null && this.xio.Length > 30)
            {
                this.xio = this.xio.Substring(0, 30);
            }
            if (this.xuo != null && this.xuo.Length > 30)
            {
                this.xuo = this.xuo.Substring(0, 30);
            }
        }
    }
}
