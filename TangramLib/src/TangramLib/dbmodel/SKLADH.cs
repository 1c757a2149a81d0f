using System;
using Oracle.ManagedDataAccess.Client;

namespace TangramLib.dbmodel
{
    /// <summary>SKLADH</summary>
    public class SKLADH : IDTO
    {
        /// <summary>audit: cudzí kľúč na hodnotu XK_SKLADH.xx</summary>
        public string? xx;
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
        /// <summary>položka číselníka skladovej evidencie - Doklady MOP - cudzí kľúč</summary>
        public string? xp;
        /// <summary>kategória dokladu</summary>
        public string? kategoria;
        /// <summary>druh dokladu</summary>
        public string? druhdok;
        /// <summary>číslo dokladu</summary>
        public long? cdok;
        /// <summary>dátum dokladu</summary>
        public DateOnly? datum;
        /// <summary>termín dodania</summary>
        public DateOnly? d_termin;
        /// <summary>termín dodania - čas v minútach od 00:00</summary>
        public int? t_termin;
        /// <summary>suma objednávka vždy s DPH, príjem, ponuka bez DPH</summary>
        public decimal? suma;
        /// <summary>typ dodacieho listu</summary>
        public string? ddtyp;
        /// <summary>Xxx väzba na hlavičku  dodacieho listu</summary>
        public string? ddxx;
        /// <summary>číslo dodacieho listu</summary>
        public string? dodlist;
        /// <summary>číslo objednávky odberateľa</summary>
        public string? objcis;
        /// <summary>číslo objednávky dodávateľovi</summary>
        public string? objint;
        /// <summary>položka číselníka firiem - cudzí kľúč</summary>
        public string? firma;
        /// <summary>položka číselníka závodov - cudzí kľúč</summary>
        public string? pobocka;
        /// <summary>referenčné číslo firmy t.j. daňové íslo odberateľa</summary>
        public string? firmaref;
        /// <summary>mena a sídlo firmy uz obsiahnuté ve faktu–cudzí kľúč</summary>
        public string? miesto;
        /// <summary>variabilný symbol</summary>
        public string? vs;
        /// <summary>popis dokladu</summary>
        public string? popis;
        /// <summary>prepočet z € okrem nákupov</summary>
        public decimal? zl_f;
        /// <summary>logistická trasa</summary>
        public string? trasa;
        /// <summary>účel obchodnej operácie</summary>
        public string? obchod;
        /// <summary>typ dopravy</summary>
        public string? doprava;
        /// <summary>clausula dodacej podmienky</summary>
        public string? incoterm;
        /// <summary>kód státa EU</summary>
        public string? stat_eu;
        /// <summary>K – kúpená, P- požičaná komponenta</summary>
        public string? rsstav;
        /// <summary>item v číselníku marketingových kampaní</summary>
        public string? kampan;
        /// <summary>item v číselníku leadov</summary>
        public string? lead;
        /// <summary>obchodný zástupca</summary>
        public string? obchzast;
        /// <summary>flagy vazeb pri exporte</summary>
        public string? flgexport;
        /// <summary>Y – výkaz strát a prebytkov</summary>
        public string? edistav;
        /// <summary>poznámky pre prenos do GTS</summary>
        public string? edipozn;
        /// <summary>Y – vývoz</summary>
        public string? vyvoz;
        /// <summary>kód špeditéra</summary>
        public string? spedicia;
        /// <summary>Z – zákaznícke, D – na faktúru</summary>
        public string? sp_uhrady;
        /// <summary>variabilný symbol</summary>
        public string? vs_uhrady;
        /// <summary>zálohového prijímacieho čísla</summary>
        public string? f_prijemmn;
        /// <summary>firemné meno doručovateľa</summary>
        public string? delivery_company;
        /// <summary>celé meno doručovateľa</summary>
        public string? delivery_name;
        /// <summary>krstné meno doručovateľa</summary>
        public string? delivery_firstname;
        /// <summary>priezvisko doručovateľa</summary>
        public string? delivery_lastname;
        /// <summary>adresa doručovateľa</summary>
        public string? delivery_addr1;
        /// <summary>doplnok adresy doručovateľa</summary>
        public string? delivery_addr2;
        /// <summary>psč doručovateľa</summary>
        public string? delivery_post;
        /// <summary>mesto doručovateľa</summary>
        public string? delivery_city;
        /// <summary>krajina doručovateľa</summary>
        public string? delivery_country;
        /// <summary>email doručovateľa</summary>
        public string? delivery_email;
        /// <summary>telefón doručovateľa</summary>
        public string? delivery_phone;

        /// <summary>Orezanie string hodnôt na maximálnu dĺžku definovanú v DB schéme.</summary>
        public void Normalize()
        {
            // Trims every text field in place to its column length. Null values and values within
            // the limit stay as they are. cdok, the dates, t_termin, suma and zl_f are not changed
            // or range-checked here.
            if (xx != null && xx.Length > 16) xx = xx.Substring(0, 16);
            if (xio != null && xio.Length > 30) xio = xio.Substring(0, 30);
            if (xuo != null && xuo.Length > 30) xuo = xuo.Substring(0, 30);
            if (xp != null && xp.Length > 6) xp = xp.Substring(0, 6);
            // Single-character fields keep only their first letter, e.g. "Yes" becomes "Y". These
            // are kategoria, ddtyp, rsstav, edistav, vyvoz, sp_uhrady and f_prijemmn.
            if (kategoria != null && kategoria.Length > 1) kategoria = kategoria.Substring(0, 1);
            if (druhdok != null && druhdok.Length > 6) druhdok = druhdok.Substring(0, 6);
            if (ddtyp != null && ddtyp.Length > 1) ddtyp = ddtyp.Substring(0, 1);
            // ddxx links to a delivery-note header key and uses the same 16-character limit as xx.
            if (ddxx != null && ddxx.Length > 16) ddxx = ddxx.Substring(0, 16);
            if (dodlist != null && dodlist.Length > 30) dodlist = dodlist.Substring(0, 30);
            if (objcis != null && objcis.Length > 20) objcis = objcis.Substring(0, 20);
            if (objint != null && objint.Length > 20) objint = objint.Substring(0, 20);
            // firma keeps 10 characters and pobocka keeps 6, the same lengths SKPOCOBALY uses for
            // these keys.
            if (firma != null && firma.Length > 10) firma = firma.Substring(0, 10);
            if (pobocka != null && pobocka.Length > 6) pobocka = pobocka.Substring(0, 6);
            if (firmaref != null && firmaref.Length > 30) firmaref = firmaref.Substring(0, 30);
            // miesto keeps 60 characters here, unlike the 16-character storage place in the line
            // records.
            if (miesto != null && miesto.Length > 60) miesto = miesto.Substring(0, 60);
            // vs and vs_uhrady both keep 30 characters, so a symbol that fits one also fits the
            // other.
            if (vs != null && vs.Length > 30) vs = vs.Substring(0, 30);
            if (popis != null && popis.Length > 60) popis = popis.Substring(0, 60);
            if (trasa != null && trasa.Length > 10) trasa = trasa.Substring(0, 10);
            if (obchod != null && obchod.Length > 3) obchod = obchod.Substring(0, 3);
            if (doprava != null && doprava.Length > 6) doprava = doprava.Substring(0, 6);
            if (incoterm != null && incoterm.Length > 3) incoterm = incoterm.Substring(0, 3);
            // stat_eu keeps 2 characters, as in SKINTRASTAT. obchod, doprava and incoterm also use
            // the same limits there, so values copied between the two records fit either way.
            if (stat_eu != null && stat_eu.Length > 2) stat_eu = stat_eu.Substring(0, 2);
            if (rsstav != null && rsstav.Length > 1) rsstav = rsstav.Substring(0, 1);
            if (kampan != null && kampan.Length > 16) kampan = kampan.Substring(0, 16);
            if (lead != null && lead.Length > 16) lead = lead.Substring(0, 16);
            if (obchzast != null && obchzast.Length > 10) obchzast = obchzast.Substring(0, 10);
            // flgexport holds up to 10 flag characters, and any flags past the tenth are dropped.
            if (flgexport != null && flgexport.Length > 10) flgexport = flgexport.Substring(0, 10);
            if (edistav != null && edistav.Length > 1) edistav = edistav.Substring(0, 1);
            // edipozn is the longest field in this record, at 250 characters.
            if (edipozn != null && edipozn.Length > 250) edipozn = edipozn.Substring(0, 250);
            if (vyvoz != null && vyvoz.Length > 1) vyvoz = vyvoz.Substring(0, 1);
            if (spedicia != null && spedicia.Length > 10) spedicia = spedicia.Substring(0, 10);
            if (sp_uhrady != null && sp_uhrady.Length > 1) sp_uhrady = sp_uhrady.Substring(0, 1);
            if (vs_uhrady != null && vs_uhrady.Length > 30) vs_uhrady = vs_uhrady.Substring(0, 30);
            if (f_prijemmn != null && f_prijemmn.Length > 1) f_prijemmn = f_prijemmn.Substring(0, 1);
            // All delivery name, address, city, email and phone fields share the 60-character
            // limit. An email longer than that is cut and no longer holds the whole address.
            if (delivery_company != null && delivery_company.Length > 60) delivery_company = delivery_company.Substring(0, 60);
            if (delivery_name != null && delivery_name.Length > 60) delivery_name = delivery_name.Substring(0, 60);
            if (delivery_firstname != null && delivery_firstname.Length > 60) delivery_firstname = delivery_firstname.Substring(0, 60);
            if (delivery_lastname != null && delivery_lastname.Length > 60) delivery_lastname = delivery_lastname.Substring(0, 60);
            if (delivery_addr1 != null && delivery_addr1.Length > 60) delivery_addr1 = delivery_addr1.Substring(0, 60);
            if (delivery_addr2 != null && delivery_addr2.Length > 60) delivery_addr2 = delivery_addr2.Substring(0, 60);
            // The postal code keeps 8 characters and the country keeps 2. A country given as a
            // longer word keeps only its first two letters.
            if (delivery_post != null && delivery_post.Length > 8) delivery_post = delivery_post.Substring(0, 8);
            if (delivery_city != null && delivery_city.Length > 60) delivery_city = delivery_city.Substring(0, 60);
            if (delivery_country != null && delivery_country.Length > 2) delivery_country = delivery_country.Substring(0, 2);
            if (delivery_email != null && delivery_email.Length > 60) delivery_email = delivery_email.Substring(0, 60);
            if (delivery_phone != null && delivery_phone.Length > 60) delivery_phone = delivery_phone.Substring(0, 60);
        }
    }
}
