/*
 * Stores one table row in public fields. Normalize shortens string values in place so that each
 * fits the width noted beside its field. Dates, numbers and the bool are outside its checks.
 */
using System;

namespace TangramLib.dbmodel
{
    public class IMAINV : IDTO
    {
        public string? xx; // bpchar(16)
        public int? xc; // int4
        public string? xio; // bpchar(30)
        public DateTime? xid; // timestamp
        public string? xuo; // bpchar(30)
        public DateTime? xud; // timestamp
        public string? xh; // bpchar(16)
        public string? stav; // bpchar(1)
        /// <summary>
        /// spracovane is a non-nullable bool, so it defaults to false, while every other field here
        /// defaults to null.
        /// </summary>
        public bool spracovane; // bool
        public string? str; // bpchar(16)
        /// <summary>
        /// miesto has a limit of 12 here, and str has a limit of 16.
        /// </summary>
        public string? miesto; // bpchar(12)
        public string? zam; // bpchar(10)
        public string? poznamka; // bpchar(250)

        /// <summary>
        /// Truncates every string field that is longer than its width. For example, a 255-character
        /// poznamka keeps its first 250, and a 2-character stav keeps its first.
        /// </summary>
        public void Normalize()
        {
            if (this.xx != null && this.xx.Length > 16)
            {
                this.xx = this.xx.Substring(0, 16);
            }
            if (this.xio != null && this.xio.Length > 30)
            {
                this.xio = this.xio.Substring(0, 30);
            }
            if (this.xuo != null && this.xuo.Length > 30)
            {
                this.xuo = this.xuo.Substring(0, 30);
            }
            if (this.xh != null && this.xh.Length > 16)
            {
                this.xh = this.xh.Substring(0, 16);
            }
            if (this.stav != null && this.stav.Length > 1)
            {
                this.stav = this.stav.Substring(0, 1);
            }
            if (this.str != null && this.str.Length > 16)
            {
                this.str = this.str.Substring(0, 16);
            }
            if (this.miesto != null && this.miesto.Length > 12)
            {
                this.miesto = this.miesto.Substring(0, 12);
            }
            if (this.zam != null && this.zam.Length > 10)
            {
                this.zam = this.zam.Substring(0, 10);
            }
            if (this.poznamka != null && this.poznamka.Length > 250)
            {
                this.poznamka = this.poznamka.Substring(0, 250);
            }
        }
    }
}
