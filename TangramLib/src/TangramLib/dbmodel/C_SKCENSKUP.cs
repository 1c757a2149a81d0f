/*
 * Stores a record with a decimal marza and several short code strings. Normalize trims each string
 * field to its own limit and leaves nulls, the decimal, the flag and the timestamps as they were.
 */
using System;
using TangramLib;
namespace TangramLib.dbmodel
{
    /// <summary>
    /// Cenové skupiny.
    /// </summary>
    public class C_SKCENSKUP : IDTO
    {
        public string? xx;
        public string? nazov;
        public string? mena;
        public string? zl_typ;
        public string? prepocet;
        public decimal? marza;
        public string? zaokrbd;
        public string? zaokrsd;
        public bool neaktivna;
        public int? xc;
        public string? xio;
        public DateTime? xid;
        public string? xuo;
        public DateTime? xud;

        /// <summary>
        /// Skráti textové polia na maximálnu dĺžku.
        /// Používa Substring namiesto Left/Right.
        /// </summary>
        public void Normalize()
        {
            if (xx != null && xx.Length > 6) { xx = xx.Substring(0, 6); }
            if (nazov != null && nazov.Length > 40) { nazov = nazov.Substring(0, 40); }
            // mena keeps at most three characters, so a five-character value keeps only its first
            // three.
            if (mena != null && mena.Length > 3) { mena = mena.Substring(0, 3); }
            // zl_typ, prepocet, zaokrbd and zaokrsd all share a one-character limit, so any longer
            // value is reduced to its first character.
            if (zl_typ != null && zl_typ.Length > 1) { zl_typ = zl_typ.Substring(0, 1); }
            if (prepocet != null && prepocet.Length > 1) { prepocet = prepocet.Substring(0, 1); }
            if (zaokrbd != null && zaokrbd.Length > 1) { zaokrbd = zaokrbd.Substring(0, 1); }
            if (zaokrsd != null && zaokrsd.Length > 1) { zaokrsd = zaokrsd.Substring(0, 1); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
        }
    }
}
