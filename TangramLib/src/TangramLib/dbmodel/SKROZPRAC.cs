/*
 * Holds one record as public fields: strings alongside nullable decimals, ints, dates and
 * timestamps, with Normalize as its only logic. Normalize cuts each of the 33 string fields to a
 * fixed maximum length and leaves the numeric, date and bool fields as they were set. It works
 * only on the values present when it runs, so it must be called after the fields are filled; a
 * field changed afterwards is not cut again.
 */
using System;

namespace TangramLib.dbmodel
{
    public class SKROZPRAC : IDTO
    {
        /// <summary>
        /// Normalize cuts xx to 16 characters, the same limit it applies to obpxx, obvxx, extxx,
        /// str, zak, kp and vazbaxx.
        /// </summary>
        public string xx;
        public string xo;
        /// <summary>
        /// xc, xn and blok are nullable ints: null stays null, and Normalize never touches them.
        /// </summary>
        public int? xc;
        public int? xn;
        public int? blok;
        /// <summary>
        /// vazba, druh, kategoria, zl_typ, vazbatyp, info_flag and vyvoz each keep at most one
        /// character after Normalize, so "AB" becomes "A".
        /// </summary>
        public string vazba;
        public string druh;
        public string sklad_prevod;
        public string sklad;
        public string kod;
        public string kategoria;
        public string censkup;
        /// <summary>
        /// The nullable decimals from cm_cennsd to obstnak, and orignc, are neither rounded nor
        /// range-checked here; negative values, zero and null are all kept as set.
        /// </summary>
        public decimal? cm_cennsd;
        public decimal? cm_cenn;
        public decimal? cm_jedn;
        public decimal? cm_bdph;
        public decimal? cm_sdph;
        public decimal? kurz;
        public string zl_typ;
        public decimal? zl_t;
        public decimal? zlava;
        public decimal? mnp;
        public decimal? mnv;
        public decimal? sadzba_dph;
        public decimal? nadcena;
        public decimal? nakcena;
        public decimal? obstnak;
        public string mena;
        public string miesto;
        /// <summary>
        /// zaruka and pdatum are DateOnly? values without a time part, and Normalize leaves them
        /// alone.
        /// </summary>
        public DateOnly? zaruka;
        public string obpxx;
        public string obvxx;
        public string extxx;
        public string objcis;
        /// <summary>
        /// objrez is a plain bool, so unlike the nullable fields around it, it reads false until
        /// set.
        /// </summary>
        public bool objrez;
        public string akcia;
        /// <summary>
        /// popis allows 250 characters and znazov 200, the widest limits in this class; a
        /// 300-character popis keeps its characters 0 to 249.
        /// </summary>
        public string popis;
        public string znazov;
        public string str;
        public string zak;
        public string kp;
        public string norma;
        public string vazbaxx;
        public string vazbatyp;
        /// <summary>
        /// The _prevod copies of str, zak and kp allow 12 characters, fewer than the 16 allowed for
        /// str, zak and kp, so a 16-character str copied into str_prevod loses its last 4 when
        /// Normalize runs.
        /// </summary>
        public string str_prevod;
        public string zak_prevod;
        public string kp_prevod;
        public string info_flag;
        public decimal? orignc;
        public DateOnly? pdatum;
        public string vyvoz;
        public string chyba;
        public string xio;
        /// <summary>
        /// xid and xud are DateTime? with no length rule, while xio and xuo beside them are cut to
        /// 30 characters.
        /// </summary>
        public DateTime? xid;
        public string xuo;
        public DateTime? xud;

        /// <summary>
        /// Each string field is checked in turn: null is skipped, a value no longer than its limit
        /// is kept, and a longer one is replaced by Substring(0, limit), with length counted in
        /// UTF-16 chars. A second run changes nothing, because every value already fits. Example: a
        /// 25-character kod becomes its first 20, and a 20-character kod is unchanged.
        /// </summary>
        public void Normalize()
        {
            if (xx != null && xx.Length > 16) { xx = xx.Substring(0, 16); }
            if (xo != null && xo.Length > 30) { xo = xo.Substring(0, 30); }
            if (vazba != null && vazba.Length > 1) { vazba = vazba.Substring(0, 1); }
            if (druh != null && druh.Length > 1) { druh = druh.Substring(0, 1); }
            if (sklad_prevod != null && sklad_prevod.Length > 3) { sklad_prevod = sklad_prevod.Substring(0, 3); }
            if (sklad != null && sklad.Length > 3) { sklad = sklad.Substring(0, 3); }
            if (kod != null && kod.Length > 20) { kod = kod.Substring(0, 20); }
            if (kategoria != null && kategoria.Length > 1) { kategoria = kategoria.Substring(0, 1); }
            if (censkup != null && censkup.Length > 6) { censkup = censkup.Substring(0, 6); }
            if (zl_typ != null && zl_typ.Length > 1) { zl_typ = zl_typ.Substring(0, 1); }
            if (mena != null && mena.Length > 3) { mena = mena.Substring(0, 3); }
            if (miesto != null && miesto.Length > 10) { miesto = miesto.Substring(0, 10); }
            if (obpxx != null && obpxx.Length > 16) { obpxx = obpxx.Substring(0, 16); }
            if (obvxx != null && obvxx.Length > 16) { obvxx = obvxx.Substring(0, 16); }
            if (extxx != null && extxx.Length > 16) { extxx = extxx.Substring(0, 16); }
            if (objcis != null && objcis.Length > 20) { objcis = objcis.Substring(0, 20); }
            if (akcia != null && akcia.Length > 8) { akcia = akcia.Substring(0, 8); }
            if (popis != null && popis.Length > 250) { popis = popis.Substring(0, 250); }
            if (znazov != null && znazov.Length > 200) { znazov = znazov.Substring(0, 200); }
            if (str != null && str.Length > 16) { str = str.Substring(0, 16); }
            if (zak != null && zak.Length > 16) { zak = zak.Substring(0, 16); }
            if (kp != null && kp.Length > 16) { kp = kp.Substring(0, 16); }
            if (norma != null && norma.Length > 20) { norma = norma.Substring(0, 20); }
            if (vazbaxx != null && vazbaxx.Length > 16) { vazbaxx = vazbaxx.Substring(0, 16); }
            if (vazbatyp != null && vazbatyp.Length > 1) { vazbatyp = vazbatyp.Substring(0, 1); }
            if (str_prevod != null && str_prevod.Length > 12) { str_prevod = str_prevod.Substring(0, 12); }
            if (zak_prevod != null && zak_prevod.Length > 12) { zak_prevod = zak_prevod.Substring(0, 12); }
            if (kp_prevod != null && kp_prevod.Length > 12) { kp_prevod = kp_prevod.Substring(0, 12); }
            if (info_flag != null && info_flag.Length > 1) { info_flag = info_flag.Substring(0, 1); }
            if (vyvoz != null && vyvoz.Length > 1) { vyvoz = vyvoz.Substring(0, 1); }
            if (chyba != null && chyba.Length > 60) { chyba = chyba.Substring(0, 60); }
            if (xio != null && xio.Length > 30) { xio = xio.Substring(0, 30); }
            if (xuo != null && xuo.Length > 30) { xuo = xuo.Substring(0, 30); }
        }
    }
}
