/*
 * Holds one table row of strings and audit-style fields. Normalize trims each string in place to
 * the width noted beside it.
 */
using System;

namespace TangramLib.dbmodel
{
    public class IMPRM : IDTO
    {
        public string? xx; // bpchar(16)
        public string? kod; // bpchar(16)
        public string? prm; // bpchar(13)
        /// <summary>
        /// hodnota is kept as a string of up to 250 characters. Nothing here parses or converts it.
        /// </summary>
        public string? hodnota; // bpchar(250)
        public int? xc; // int4
        public string? xio; // bpchar(30)
        public string? xuo; // bpchar(30)
        public DateTime? xid; // timestamp
        public DateTime? xud; // timestamp

        /// <summary>
        /// Cuts over-long strings to their widths, so a 15-character prm keeps its first 13. Null
        /// and shorter values are left alone.
        /// </summary>
        public void Normalize()
        {
            if (this.xx != null && this.xx.Length > 16)
            {
                this.xx = this.xx.Substring(0, 16);
            }
            if (this.kod != null && this.kod.Length > 16)
            {
                this.kod = this.kod.Substring(0, 16);
            }
            if (this.prm != null && this.prm.Length > 13)
            {
                this.prm = this.prm.Substring(0, 13);
            }
            if (this.hodnota != null && this.hodnota.Length > 250)
            {
                this.hodnota = this.hodnota.Substring(0, 250);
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
