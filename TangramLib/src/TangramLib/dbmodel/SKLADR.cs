using System;
using Oracle.ManagedDataAccess.Client;

namespace TangramLib.dbmodel
{
    /// <summary>SKLADR</summary>
    public class SKLADR : IDTO
    {
        /// <summary>audit: keyAuditName</summary>
        public string? xx;
        /// <summary>cudzí kľúč na hodnotu SKLADH.xx</summary>
        public string? xh;
        /// <summary>audit: pevné číslo záznamu pre súbory s duplicitným kľúčom</summary>
        public int? xn;
        /// <summary>audit: citcislo</summary>
        public int? xc;
        /// <summary>audit: ídentifikátor záznamu, kt. kontroloval aktuálny stav</summary>
        public string? xio;
        /// <summary>audit: dátum a čas identifikácie záznamu</summary>
        public DateTime? xid;
        /// <summary>audit: užívateľ, ktorý zmenil aktuálne číslo</summary>
        public string? xuo;
        /// <summary>audit: dátum a čas aktualizácie záznamu</summary>
        public DateTime? xud;
        /// <summary>priznak neplatneho ci platneho riadku</summary>
        public int? blok;
        /// <summary>druh dokladu</summary>
        public string? druhdok;
        /// <summary>číslo dokladu</summary>
        public long? cdok;
        /// <summary>dátum dokladu</summary>
        public DateOnly? datum;
        /// <summary>položka číselníka skladov-cudzí kľúč</summary>
        public string? sklad;
        /// <summary>položka číselníka skladov - cudzí kľúč</summary>
        public string? kod;
        /// <summary>položka číselníka skladov - cudzí kľúč</summary>
        public string? norma;
        /// <summary>kategória dokladu</summary>
        public string? kategoria;
        /// <summary>nová obstarávacia cena</summary>
        public decimal? nadcena;
        /// <summary>nová obstarávacia cena spolu</summary>
        public decimal? ncsuma;
        /// <summary>nakupná cena</summary>
        public decimal? nakcena;
        /// <summary>obstarávacia cena pred uzávierkou</summary>
        public decimal? obstnak;
        /// <summary>typ zľavy</summary>
        public string? zl_typ;
        /// <summary>percentuá hodnota na výpočet zľavy celok</summary>
        public decimal? zl_t;
        /// <summary>percentuálna hodnota na výpočet zl.balíka</summary>
        public decimal? zl_bal;
        /// <summary>percentuálna hodnota na výpočet zl.obj.</summary>
        public decimal? zlava;
        /// <summary>položka číselníka mien – cudzí kľúč</summary>
        public string? mena;
        /// <summary>kurz v danom okamihu</summary>
        public decimal? kurz;
        /// <summary>predajná cena s cen.hl.</summary>
        public decimal? cm_cenn;
        /// <summary>predajná cena jedn. s cen.hl.</summary>
        public decimal? cm_jedn;
        /// <summary>predajná cena bez dph s cen.hlav.</summary>
        public decimal? cm_bdph;
        /// <summary>predajná cena spolu bez dph po všetkých zľavách</summary>
        public decimal? cm_suma;
        /// <summary>predajná cena spolu s dph po všetkých zľavách</summary>
        public decimal? cm_sdph;
        /// <summary>predajná cena bez zľavy</summary>
        public decimal? cd_cenn;
        /// <summary>predajná cena jedn. bez zľavy</summary>
        public decimal? cd_jedn;
        /// <summary>predajná cena bez dph bez zľavy</summary>
        public decimal? cd_cena;
        /// <summary>predajná cena spolu bez dph bez zľavy</summary>
        public decimal? cd_suma;
        /// <summary>celková predajná cena s dph</summary>
        public decimal? uc_cenn;
        /// <summary>celková predajná cena bez dph</summary>
        public decimal? uc_bdph;
        /// <summary>celková predajná cena spolu s dph</summary>
        public decimal? uc_sdph;
        /// <summary>celková predajná cena spolu bez dph</summary>
        public decimal? uc_suma;
        /// <summary>sadzba dph</summary>
        public decimal? sadzba_dph;
        /// <summary>cenová skupina</summary>
        public string? censkup;
        /// <summary>prijmute mnozstvo</summary>
        public decimal? mnp;
        /// <summary>vydané mnozstvo</summary>
        public decimal? mnv;
        /// <summary>zostávajúce množstvo na vydanie pri súčtoch</summary>
        public decimal? mnvs;
        /// <summary>číslo objednávky</summary>
        public string? objcis;
        /// <summary>cudzí kľúč na hodnotu SKLADH.xx príjemky</summary>
        public string? obpxx;
        /// <summary>cudzí kľúč na hodnotu SKLADH.xx výdajky</summary>
        public string? obvxx;
        /// <summary>cudzí kľúč na hodnotu SKLADH.xx externej výdajky</summary>
        public string? extxx;
        /// <summary>položka číselníka akcií  - cudzí kľúč</summary>
        public string? akcia;
        /// <summary>popis</summary>
        public string? popis;
        /// <summary>názov tovaru</summary>
        public string? znazov;
        /// <summary>cudzí kľúč na hodnotu SKLADH.xx príjemky</summary>
        public string? str;
        /// <summary>cudzí kľúč na hodnotu SKLADH.xx výdajky</summary>
        public string? zak;
        /// <summary>pevné číslo pozičného lístka</summary>
        public string? kp;
        /// <summary>ref. číslo pozície reťazca náhrad</summary>
        public string? skladnik;
        /// <summary>d. vysklad</summary>
        public DateOnly? d_vysklad;
        /// <summary>t. vysklad</summary>
        public int? t_vysklad;
        /// <summary>cudzí kľúč na hodnotu SKLADR.xx objednávky prijatej</summary>
        public string? vazbaxx;
        /// <summary>typ väzby na riadok objednávky prijatej (O, N, Z)</summary>
        public string? vazbatyp;
        /// <summary>blikac v gridu sklbre na interny prenos v6</summary>
        public string? info_flag;
        /// <summary>originalny datum</summary>
        public DateOnly? origdatum;
        /// <summary>originalna nc</summary>
        public decimal? orignc;
        /// <summary>datum exspiracie</summary>
        public DateOnly? pdatum;
        /// <summary>filter pre doklady MiMa</summary>
        public string? flg_ima;
        /// <summary>uzavreta suma dokladu aj na prevzatie</summary>
        public bool flg_rs;
        /// <summary>priznak vystavenia dokladu na aktualnu ci datumovu sadzbu DPH</summary>
        public string? flg_dph;
        /// <summary>priznak vystavenia rozpoctovka dokladu na aktualnu ci datumovu sadzbu DPH</summary>
        public string? flg_dph_orig;
        /// <summary>v prípade online pokladnice pri dobropise dovoľuje individuálne vyplniť doklad pre opravu dobropisovaných colnôt</summary>
        public string? ekasa_origdok;

        /// <summary>Orezanie string hodnôt na maximálnu dĺžku definovanú v DB schéme.</summary>
        public void Normalize()
        {
            // Trims each text field in place to its column length. Nulls and short values stay as
            // they are. Prices, quantities, dates, blok and flg_rs are not changed.
            if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
            // xh refers to SKLADH.xx and uses the same 16-character limit. A header key that fits
            // there is kept whole here.
            if (xh != null && xh.Length > 16) xh = xh.Substring(0, 16);
            if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
            // druhdok keeps 6 characters and kategoria keeps 1, as in SKLADH, so a line can carry
            // its header's values unchanged.
            if (druhdok != null && druhdok.Length > 6) druhdok = druhdok.Substring(0, 6);
            if (sklad != null && sklad.Length > 3) sklad = sklad.Substring(0, 3);
            // kod and norma both keep 20 characters, the same as kod in the other stock records.
            if (kod != null && kod.Length > 20) kod = kod.Substring(0, 20);
            if (norma != null && norma.Length > 20) norma = norma.Substring(0, 20);
            if (kategoria != null && kategoria.Length > 1) kategoria = kategoria.Substring(0, 1);
            if (zl_typ != null && zl_typ.Length > 1) zl_typ = zl_typ.Substring(0, 1);
            // mena keeps 3 characters, e.g. "EURO" becomes "EUR".
            if (mena != null && mena.Length > 3) mena = mena.Substring(0, 3);
            if (censkup != null && censkup.Length > 6) censkup = censkup.Substring(0, 6);
            if (objcis != null && objcis.Length > 20) objcis = objcis.Substring(0, 20);
            // obpxx, obvxx, extxx, str, zak, kp and vazbaxx are all 16-character keys, like xx.
            if (obpxx != null && obpxx.Length > 16) obpxx = obpxx.Substring(0, 16);
            if (obvxx != null && obvxx.Length > 16) obvxx = obvxx.Substring(0, 16);
            if (extxx != null && extxx.Length > 16) extxx = extxx.Substring(0, 16);
            // akcia keeps 8 characters, and skladnik uses the same limit.
            if (akcia != null && akcia.Length > 8) akcia = akcia.Substring(0, 8);
            // popis keeps 250 characters here, while SKLADH.popis keeps only 60.
            if (popis != null && popis.Length > 250) popis = popis.Substring(0, 250);
            // znazov keeps 200 characters, the same length as the equivalent's name in SKALIAS.
            if (znazov != null && znazov.Length > 200) znazov = znazov.Substring(0, 200);
            if (str != null && str.Length > 16) str = str.Substring(0, 16);
            if (zak != null && zak.Length > 16) zak = zak.Substring(0, 16);
            if (kp != null && kp.Length > 16) kp = kp.Substring(0, 16);
            if (skladnik != null && skladnik.Length > 8) skladnik = skladnik.Substring(0, 8);
            if (vazbaxx != null && vazbaxx.Length > 16) vazbaxx = vazbaxx.Substring(0, 16);
            // vazbatyp keeps one character, which is enough for the O, N and Z link types. The
            // flag fields below also keep one character each.
            if (vazbatyp != null && vazbatyp.Length > 1) vazbatyp = vazbatyp.Substring(0, 1);
            if (info_flag != null && info_flag.Length > 1) info_flag = info_flag.Substring(0, 1);
            if (flg_ima != null && flg_ima.Length > 1) flg_ima = flg_ima.Substring(0, 1);
            if (flg_dph != null && flg_dph.Length > 1) flg_dph = flg_dph.Substring(0, 1);
            if (flg_dph_orig != null && flg_dph_orig.Length > 1) flg_dph_orig = flg_dph_orig.Substring(0, 1);
            // ekasa_origdok has the only 44-character limit in these records.
            if (ekasa_origdok != null && ekasa_origdok.Length > 44) ekasa_origdok = ekasa_origdok.Substring(0, 44);
        }
    }
}
