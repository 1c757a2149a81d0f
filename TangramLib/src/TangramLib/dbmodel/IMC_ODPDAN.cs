using System;

namespace TangramLib.dbmodel
{
    /// <summary>
    /// Holds seven decimal rows r0 to r6 and six int rows z1 to z6, each with p, d and z variants;
    /// there is no z0.
    /// </summary>
    public class IMC_ODPDAN : IDTO
    {
        public string? xx; // bpchar(4)
        public int? xc; // int4
        public string? xio; // bpchar(30)
        public string? xuo; // bpchar(30)
        public DateTime? xid; // timestamp
        public DateTime? xud; // timestamp
        public decimal? r0p; // numeric
        public decimal? r0d; // numeric
        public decimal? r0z; // numeric
        public decimal? r1p; // numeric
        public decimal? r1d; // numeric
        public decimal? r1z; // numeric
        public decimal? r2p; // numeric
        public decimal? r2d; // numeric
        public decimal? r2z; // numeric
        public decimal? r3p; // numeric
        public decimal? r3d; // numeric
        public decimal? r3z; // numeric
        public decimal? r4p; // numeric
        public decimal? r4d; // numeric
        public decimal? r4z; // numeric
        public decimal? r5p; // numeric
        public decimal? r5d; // numeric
        public decimal? r5z; // numeric
        public decimal? r6p; // numeric
        public decimal? r6d; // numeric
        public decimal? r6z; // numeric
        public int? z1p; // int4
        public int? z1d; // int4
        public int? z1z; // int4
        public int? z2p; // int4
        public int? z2d; // int4
        public int? z2z; // int4
        public int? z3p; // int4
        public int? z3d; // int4
        public int? z3z; // int4
        public int? z4p; // int4
        public int? z4d; // int4
        public int? z4z; // int4
        public int? z5p; // int4
        public int? z5d; // int4
        public int? z5z; // int4
        public int? z6p; // int4
        public int? z6d; // int4
        public int? z6z; // int4

        /// <summary>
        /// Only xx, xio and xuo are text, so only they are trimmed. All r and z columns, null
        /// included, are stored as given. xx is the narrowest field at 4 characters.
        /// </summary>
        public void Normalize()
        {
            if (this.xx != null && this.xx.Length > 4)
            {
                this.xx = this.xx.Substring(0, 4);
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
