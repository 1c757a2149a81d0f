/*
 * Three fields. Normalize cuts xx to 50 characters and pckasaxx to 16, and leaves datum as given.
 */
using System;

namespace TangramLib.dbmodel
{
    public class TOVAKCIEU : IDTO
    {
        public string xx;
        public string pckasaxx;
        public DateOnly? datum;

        public void Normalize()
        {
            if (xx != null && xx.Length > 50) xx = xx.Substring(0, 50);
            if (pckasaxx != null && pckasaxx.Length > 16) pckasaxx = pckasaxx.Substring(0, 16);
        }
    }
}
