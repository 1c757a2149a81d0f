/*
 * Holds one table row. Its largest text column, odpplan, allows up to 2000 characters. Normalize
 * trims string fields to their noted widths in place and leaves mesiace, xc and the timestamps
 * alone.
 */
using System;

namespace TangramLib.dbmodel
{
    public class IMC_ODPPLAN : IDTO
    {
        public string? xx; // bpchar(6)
        public int? xc; // int4
        public string? nazov; // bpchar(40)
        public string? metoda; // bpchar(1)
        public int? mesiace; // int4
        /// <summary>
        /// odpplan is one string capped at 2000 characters. Nothing here parses or splits its
        /// content.
        /// </summary>
        public string? odpplan; // bpchar(2000)
        public string? xio; // bpchar(30)
        public string? xuo; // bpchar(30)
        public DateTime? xid; // timestamp
        public DateTime? xud; // timestamp

        /// <summary>
        /// A longer value in any string field keeps only its leading characters up to the width, so
        /// a 45-character nazov keeps its first 40.
        /// </summary>
        public void Normalize()
        {
            if (this.xx != null && this.xx.Length > 6)
            {
                this.xx = this.xx.Substring(0, 6);
            }
            if (this.nazov != null && this.nazov.Length > 40)
            {
                this.nazov = this.nazov.Substring(0, 40);
            }
            if (this.metoda != null && this.metoda.Length > 1)
            {
                this.metoda = this.metoda.Substring(0, 1);
            }
            if (this.odpplan != null && this.odpplan.Length > 2000)
            {
                this.odpplan = this.odpplan.Substring(0, 2000);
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
