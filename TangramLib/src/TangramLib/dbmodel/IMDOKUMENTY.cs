/*
 * Holds one table row with two identifier-like strings, a file-name string and a description.
 * Normalize trims each string in place to the width noted beside it.
 */
using System;

namespace TangramLib.dbmodel
{
    public class IMDOKUMENTY : IDTO
    {
        public string? xx; // bpchar(16)
        public int? xc; // int4
        public string? xh; // bpchar(16)
        /// <summary>
        /// subor is capped at 254 characters. A longer value keeps its first 254, whatever those
        /// characters are.
        /// </summary>
        public string? subor; // bpchar(254)
        public string? popis; // bpchar(60)
        public string? xio; // bpchar(30)
        public DateTime? xid; // timestamp
        public string? xuo; // bpchar(30)
        public DateTime? xud; // timestamp

        /// <summary>
        /// A null field is skipped, and a value at or under its width is kept exactly.
        /// </summary>
        public void Normalize()
        {
            if (this.xx != null && this.xx.Length > 16)
            {
                this.xx = this.xx.Substring(0, 16);
            }
            if (this.xh != null && this.xh.Length > 16)
            {
                this.xh = this.xh.Substring(0, 16);
            }
            if (this.subor != null && this.subor.Length > 254)
            {
                this.subor = this.subor.Substring(0, 254);
            }
            if (this.popis != null && this.popis.Length > 60)
            {
                this.popis = this.popis.Substring(0, 60);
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
