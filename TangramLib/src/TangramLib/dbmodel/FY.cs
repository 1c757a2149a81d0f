/*
 * Holds a date, a string and a timestamp. Normalize cuts xo to at most 30 characters and leaves
 * nulls and shorter values alone.
 */
using System;

namespace TangramLib.dbmodel
{
    public class FY : IDTO
    {
        public DateOnly? dbegin; // date
        public string? xo; // bpchar(30)
        public DateTime? xd; // timestamp

        public void Normalize()
        {
            if (this.xo != null && this.xo.Length > 30)
            {
                this.xo = this.xo.Substring(0, 30);
            }
        }
    }
}
