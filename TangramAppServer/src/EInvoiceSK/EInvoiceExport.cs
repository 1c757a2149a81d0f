/*
 * Builds XML e-invoices from issued invoices (FAV rows), writes each one to a dated archive file,
 * and then either hands it to a ClientSapi sender or copies it into an export folder, depending on
 * the configured agent. ExportInvoices selects invoice ids and calls ExportInvoice for each one in
 * turn. ExportInvoice loads the invoice, skips it or converts it, and records the outcome both
 * with SetEinvStatus and in a shared EInvoiceResult. CreateEinvoice fills the model from the
 * invoice head, parties, VAT rows and items, and a dobropis flag negates the amounts throughout.
 * Missing mandatory data raises EInvoiceException, which marks only that one invoice as failed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using TangramAppServer.Core;
using TangramAppServer.EosFav;
using TangramLib.core;
using TangramLib.dbmodel;
using TangramLib.db;
using TangramLib.Files;

namespace TangramAppServer.EInvoiceSK
	{
	public class EInvoiceExport
		{
		/// <summary>
		/// Schema name passed to every Sql, ConfigEInvoice and FavService created here; it is null
		/// when the constructor gets no argument.
		/// </summary>
		private string mySchema;

		public EInvoiceExport( string schema = null )
			{            
            mySchema = schema;
            }

        /// <summary>
        /// Returns counts of exported, skipped and failed invoices, or a result carrying only a
        /// message when the agent is NONE or nothing matches. Invoices are processed one after
        /// another in df, faktc order. Any exception other than EInvoiceException ends the loop and
        /// propagates, so the later invoices are left unprocessed.
        /// </summary>
        public async Task<EInvoiceResult> ExportInvoices( LogBuilder log, string filterId = null )
            {
            using var sql = new Sql( mySchema );

            var cfg = new ConfigEInvoice( mySchema );
            await cfg.LoadAsync();

            // With a filterId, exactly that invoice is selected whatever its state, and single
            // quotes are doubled, so a'b becomes xx='a''b'. Otherwise the filter takes rows with
            // efastav A whose d_zauct is no older than the database's sysdate minus 31 days.
            var filter = filterId != null
                ? "xx='" + filterId.Replace( "'", "''" ) + "'"
                : "efastav='A' and d_zauct>=(sysdate-31)";
            log.AddWithTime( "E-invoice export, agent " + cfg.EfaExpAgent + ", filter " + filter  );
            
            // Agent NONE turns export off completely; no invoice is read or changed.
            if( cfg.EfaExpAgent == "NONE" )
                {
                log.Add( "V konfigurácii nie je nastavený agent pre export, faktúry sa neexportujú" );
                return new EInvoiceResult( "V konfigurácii nie je nastavený agent pre export, faktúry sa neexportujú" );
                }

            string select = "SELECT xx FROM FAV WHERE " + filter + " ORDER BY df, faktc";
            var idList = await sql.ReadRowsAsync<string>( select );

            if( idList.Count <= 0 )
                {
                log.Add( "Nenájdená žiadna faktúra, čakajúca na export" );
                return new EInvoiceResult( "Nenájdená žiadna faktúra, čakajúca na export" );
                }

            // Any agent other than FILE uses a ClientSapi, initialised once with InitExport and
            // shared by all invoices. For FILE the client stays null, and ExportInvoice takes that
            // as the signal to copy files instead.
            var clientSapi = cfg.EfaExpAgent != "FILE"
                ? await new ClientSapi( cfg ).InitExport()
                : null;

            var result = new EInvoiceResult( "Export vydaných faktúr" );
            foreach( var id in idList )
                await ExportInvoice( log, cfg, clientSapi, id, result );

            return result;
            }

        /// <summary>
        /// Handles one invoice and either increments a counter in eInvoiceResult or throws. Status
        /// X is written when CheckSkipped rejects the buyer. Status C is written with the sender's
        /// or the copy message on success, and status E with the formatted message on
        /// EInvoiceException. Other exceptions are wrapped with the invoice description and
        /// rethrown without a status update.
        /// </summary>
        private async Task ExportInvoice( LogBuilder log, ConfigEInvoice cfg, ClientSapi clientSapi, string id, EInvoiceResult eInvoiceResult )
            {
            var favService = new FavService( mySchema );
            var fav = await favService.Load( id );

            log.NewLine();

            try
                {
                if( CheckSkipped( fav ) )
                    {
                    string msg = fav.GetDescription() + " - neodosiela sa cez e-faktúru";
                    await favService.SetEinvStatus( id, "X", msg );
                    log.Add( msg );
                    eInvoiceResult.CountSkip++;
                    return ;
                    }

                // The XML is written to the archive before sending, so the file exists even if the
                // send then fails.
                string filename = CreateFileFav( cfg, fav );

                log.Add( fav.GetDescription() + " -> " + filename );

                // Either branch returns the text that is stored as the message of status C.
                string result = clientSapi != null
                    ? await clientSapi.SendEinvoice( fav, filename )
                    : ExportFile( cfg.EfaExpDir, filename );

                await favService.SetEinvStatus( id, "C", result );

                log.Add( result );
                eInvoiceResult.CountOk++;
                }
            catch( EInvoiceException ex )
                {
                // Only EInvoiceException counts as a per-invoice failure; after it the caller's
                // loop goes on with the next id.
                string msg = Exceptions.FormatMessage( ex );
                log.Add( msg );
                await favService.SetEinvStatus( id, "E", msg );
                eInvoiceResult.CountErr++;
                }
            catch( Exception ex )
                {
                throw new Exception( "Chyba pri exporte faktúry " + fav.GetDescription(), ex );
                }
            }

        /// <summary>
        /// Copies the archived XML into exportDir under its own file name and replaces any existing
        /// file of that name. A null or empty exportDir falls back to the relative path
        /// Einvoice/FAV/Export, which is resolved against the process's current directory.
        /// </summary>
        private static string ExportFile( string exportDir, string filename )
            {
            string dir = !string.IsNullOrEmpty( exportDir ) 
                ? exportDir
                : Path.Combine( "Einvoice", "FAV", "Export" );

            string target = Path.Combine( dir, Path.GetFileName( filename ) );

            FileUtils.CheckDirectory( target );

            File.Copy( filename, target, overwrite: true );

            return "Exportované do súboru " + target;
            }

        /// <summary>
        /// Writes the invoice XML to its archive path and returns the absolute path, which
        /// ExportInvoice passes on to the sender or to ExportFile. When flg_fpdv is D the document
        /// is a credit note. The model is serialised as an invoice, and its element names are then
        /// rewritten by plain text replacement, so one model class serves both document types.
        /// </summary>
        private static string CreateFileFav( ConfigEInvoice cfg, FavModel fav )
            {
            var dobropis = fav.Dfv.flg_fpdv == "D";

            var head = fav.Head;
            var targetFile = CreateFavXmlFilename( cfg, head.df, head.faktc, head.d_vystav.GetValueOrDefault() );
            FileUtils.CheckDirectory( targetFile );

            var einvoice = CreateEinvoice( fav, dobropis );

            var xml = Xml.SerializeToString( einvoice );

            if( dobropis )
                {
                xml = xml
                    .Replace( "<Invoice", "<CreditNote" )
                    .Replace( "</Invoice>", "</CreditNote>" )
                    .Replace( "xsd:Invoice-2", "xsd:CreditNote-2" )
                    .Replace( "InvoiceTypeCode", "CreditNoteTypeCode" )
                    .Replace( "InvoiceLine", "CreditNoteLine" )
                    .Replace( "InvoicedQuantity", "CreditedQuantity" );
                }

            // UTF8Encoding(false) writes the file without a byte order mark; an earlier file for
            // the same invoice is overwritten.
            File.WriteAllText( targetFile, xml, new UTF8Encoding( false ) );

            return Path.GetFullPath( targetFile );
            }

        /// <summary>
        /// Validation runs first, so an invoice with missing data throws EInvoiceException before
        /// the PDF is rendered or any model field is set. For credit notes the due date and the tax
        /// point date stay at their defaults, and every amount goes through NegateIf, so scmdan 20
        /// becomes -20. Fields without data get placeholders such as * or NA, and the currency
        /// defaults to EUR.
        /// </summary>
        private static EInvoiceModel CreateEinvoice( FavModel fav, bool dobropis )
            {
            var listMissing = CheckMissingValues( fav );
            if( listMissing.Count > 0 )
                throw new EInvoiceException( "Faktúra " + fav.GetDescription() + ", nezadané hodnoty: " + string.Join( ", ", listMissing ) );

            var invoice = new EInvoiceModel();
            var head = fav.Head;
            var supplier  = fav.Sup;
            var customer = fav.Buy;

            string currency = head.c ?? "EUR";

            // The ID is df/faktc, so df FV and faktc 15 give FV/15; CreatePdf uses the same string
            // as its reference ID.
            invoice.ID = new TypeID( head.df + "/" + head.faktc );
            invoice.IssueDate = head.d_vystav.GetValueOrDefault();
            invoice.DueDate = !dobropis ? head.d_splatn : default;
            invoice.InvoiceTypeCode = CreateInvoiceType( fav.Dfv.flg_fpdv );
            invoice.Note = head.text;
            invoice.TaxPointDate = !dobropis ? head.d_zdanpl : default;
            invoice.DocumentCurrencyCode = currency;
            invoice.AccountingCost = null;
            invoice.BuyerReference = null;
            // An order reference is always written; when objcis is null its ID is NA.
            invoice.OrderReference = new OrderReferenceModel() { ID = new TypeID(head.objcis ?? "NA"), SalesOrderID = null };

            // A billing reference to an earlier document is added only when head.povodna is set.
            if( !string.IsNullOrEmpty( head.povodna ) )
                invoice.BillingReference = new BillingReferenceModel( head.povodna, head.d_povodna );

            CreatePdf( invoice.AdditionalDocumentReference, fav );

            var sup = invoice.AccountingSupplierParty.Party;
            sup.EndpointID.SchemeID = "0245";
            sup.EndpointID.Value = supplier.dicdu;
            sup.PartyName = new PartyNameModel() { Name = supplier.nazov1 ?? "*" };
            sup.PostalAddress.StreetName = supplier.ulica;
            sup.PostalAddress.CityName = supplier.mesto;
            sup.PostalAddress.PostalZone = supplier.psc;
            sup.PostalAddress.Country.IdentificationCode = supplier.stat ?? "SK";
            // The supplier's VAT id comes from head.uicdph, not from the supplier record.
            sup.PartyTaxScheme = new PartyTaxSchemeModel() { CompanyID = new TypeID( head.uicdph ?? "*" ) };
            sup.PartyLegalEntity.RegistrationName = supplier.nazov1 ?? "*";
            sup.PartyLegalEntity.CompanyID = new TypeID( supplier.ico, "0158" );
            sup.PartyLegalEntity.CompanyLegalForm = supplier.register;

            if( !string.IsNullOrEmpty( fav.EdiAdresaCentrala ) )
                sup.PartyIdentification.Add( new PartyIdentificationModel( fav.EdiAdresaCentrala, "0088" ) );

            var cus = invoice.AccountingCustomerParty.Party;
            cus.EndpointID.SchemeID = "0245";
            cus.EndpointID.Value = customer.dicdu;
            cus.PartyName = new PartyNameModel() { Name = customer.nazov1 ?? "*" };
            cus.PostalAddress.StreetName = customer.ulica;
            cus.PostalAddress.CityName = customer.mesto;
            cus.PostalAddress.PostalZone = customer.psc;
            cus.PostalAddress.Country.IdentificationCode = customer.stat ?? "SK";

            // The customer tax scheme is set only when head.icdph has a value; otherwise it keeps
            // the model's default.
            if( !string.IsNullOrEmpty( head.icdph ) )
                cus.PartyTaxScheme = new PartyTaxSchemeModel() { CompanyID = new TypeID( head.icdph ) };

            cus.PartyLegalEntity.RegistrationName = customer.nazov1 ?? "*";
            cus.PartyLegalEntity.CompanyID = new TypeID( customer.ico, "0158" );

            invoice.Delivery = new DeliveryModel
                {
                ActualDeliveryDate = head.d_zdanpl,
                DeliveryLocation = null,
                DeliveryParty = null,
                };
            // A delivery location is added only when EdiFirmaPobocka is set.
            if( !string.IsNullOrEmpty( fav.EdiFirmaPobocka ) )
                invoice.Delivery.DeliveryLocation = new DeliveryLocationModel() { ID = new TypeID( fav.EdiFirmaPobocka, "0088" ) };

            invoice.PaymentMeans = new PaymentMeansModel
                {
                PaymentMeansCode = ConvertPaymentMeansCode( head.sp_uhrady ),
                PaymentID = head.vs ?? "*",
                PayeeFinancialAccount = new PayeeFinancialAccountModel( fav.Fin.bankiban ?? "*" )
                };

            var tax = invoice.TaxTotal;
            tax.TaxAmount.CurrencyID = currency;
            // The header tax total comes from head.scmdan, while LoadTax builds the subtotals from
            // the individual VAT rows.
            tax.TaxAmount.Value = NegateIf( head.scmdan, dobropis );
            LoadTax( tax.TaxSubtotal, fav.Dph, dobropis );

            LoadMonetaryTotal( invoice.LegalMonetaryTotal, head, dobropis );

            LoadInvoiceLine( invoice.InvoiceLine, fav, dobropis );

            return invoice;
            }

        /// <summary>
        /// Collects a label for every empty mandatory value instead of stopping at the first one,
        /// so a single error message lists them all. For example, a missing IČO and a missing IBAN
        /// give both labels, joined by a comma.
        /// </summary>
        private static List<string> CheckMissingValues( FavModel fav )
            {
            var list = new List<string>();

            if( string.IsNullOrEmpty( fav.Sup.dicdu ) )
                list.Add( "DIČ dodávateľa" );

            if( string.IsNullOrEmpty( fav.Sup.ico ) )
                list.Add( "IČO dodávateľa" );

            if( string.IsNullOrEmpty( fav.Sup.nazov1 ) )
                list.Add( "Názov dodávateľa" );

            if( string.IsNullOrEmpty( fav.Head.uicdph ) )
                list.Add( "IČ DOPH dodávateľa" );

            if( string.IsNullOrEmpty( fav.Sup.register ) )
                list.Add( "Obch. register dodávateľa" );

            if( string.IsNullOrEmpty( fav.Buy.dicdu ) )
                list.Add( "DIČ odberateľa" );

            if( string.IsNullOrEmpty( fav.Buy.nazov1 ) )
                list.Add( "Názov odberateľa" );

            if( string.IsNullOrEmpty( fav.Head.vs ) )
                list.Add( "Variabilný symbol" );

            if( string.IsNullOrEmpty( fav.Fin.bankiban ) )
                list.Add( "Účet (IBAN) dodávateľa" );

            return list;
            }

        /// <summary>
        /// Merges VAT rows into one subtotal per tax category id and percent. For example, two rows
        /// with the default flag and rate 20, bases 100 and 50 and tax 20 and 10, yield one S/20
        /// subtotal with base 150 and tax 30. AE and E rows all carry percent 0, so AE rows with
        /// different rates share one subtotal, and its reason text comes from the first of them.
        /// </summary>
        private static void LoadTax( List<TaxSubtotalModel> taxSubtotal, List<FavDphModel> favDph, bool dobropis )
            {
            foreach( var dph in favDph )
                {
                var tax = CalculateTax( dph.flg_dph, dph.sadzba_dph );

                var subtotal = taxSubtotal.Find( e => e.TaxCategory.ID.Value == tax.Id && e.TaxCategory.Percent == tax.Percent );
                if( subtotal != null )
                    {
                    subtotal.TaxableAmount.Value += NegateIf(dph.scmbd, dobropis);
                    subtotal.TaxAmount.Value += NegateIf(dph.scmdan, dobropis);
                    }
                else
                    {
                    var newTax = new TaxSubtotalModel
                        {
                        TaxableAmount = { Value = NegateIf( dph.scmbd, dobropis ) },
                        TaxAmount = { Value = NegateIf( dph.scmdan, dobropis ) },
                        TaxCategory = new TaxCategoryModel( tax.Id, tax.Percent, tax.ExemptionReason ),
                        };
                    taxSubtotal.Add( newTax );
                    }
                }
            }

        /// <summary>
        /// The line total and the tax-exclusive total are both head.scmbd, and the tax-inclusive
        /// total is scmbd plus scmdan. For example, 100 and 20 give 120, or -120 for a credit note.
        /// Prepaid, rounding and payable amounts come straight from scmzal, scmzao and scmuhr, and
        /// null values become 0.
        /// </summary>
        private static void LoadMonetaryTotal( LegalMonetaryTotalModel total, FAV head, bool dobropis )
            {
            total.LineExtensionAmount.Value = NegateIf( head.scmbd, dobropis );
            total.TaxExclusiveAmount.Value = NegateIf( head.scmbd, dobropis );
            total.TaxInclusiveAmount.Value = NegateIf( head.scmbd, dobropis ) + NegateIf( head.scmdan, dobropis );
            total.AllowanceTotalAmount = null;
            total.ChargeTotalAmount = null;
            total.PrepaidAmount = new CurrencyAmount { Value = NegateIf( head.scmzal, dobropis ) };
            total.PayableRoundingAmount = new CurrencyAmount { Value = NegateIf( head.scmzao, dobropis ) };
            total.PayableAmount.Value = NegateIf( head.scmuhr, dobropis );
            }

        /// <summary>
        /// With item rows, the lines come from the items plus only those VAT rows that have favxx
        /// set. With no items, every VAT row becomes a line.
        /// </summary>
        static void LoadInvoiceLine( List<InvoiceLineModel> lines, FavModel fav, bool dobropis )
            {
            if( fav.Items.Count > 0 )
                {
                LoadInvoiceLineFromDL( lines, fav, dobropis );
                LoadInvoiceLineFromVat( lines, fav, true, dobropis );
                }
            else
                LoadInvoiceLineFromVat( lines, fav, false, dobropis );
            }

        /// <summary>
        /// Turns VAT rows into one-unit lines worth the row's base, numbered from 1 in each call.
        /// When lenZalohy is true, rows without favxx are skipped. Rows with favxx get a
        /// DocumentReference to FavxxDf/FavxxFaktc.
        /// </summary>
        private static void LoadInvoiceLineFromVat( List<InvoiceLineModel> lines, FavModel fav, bool lenZalohy, bool dobropis )
            {
            int lineNo = 1;
            foreach( var dph in fav.Dph )
                {
                if( lenZalohy && string.IsNullOrEmpty( dph.favxx ))
                    continue;

                var tax = CalculateTax( dph.flg_dph, dph.sadzba_dph );
                var line = new InvoiceLineModel();
                line.ID.Value = lineNo.ToString();
                line.Note = null;
                line.InvoicedQuantity.Value = 1;
                line.LineExtensionAmount.Value = NegateIf( dph.scmbd, dobropis );
                line.LineExtensionAmount.CurrencyID = fav.Head.c ?? "EUR";
                line.AccountingCost = null;
                line.Item.Name = $"Základ DPH { dph.sadzba_dph }%";
                line.Item.ClassifiedTaxCategory = new TaxCategoryModel( tax.Id, tax.Percent, tax.ExemptionReason );
                line.Price.PriceAmount.Value = NegateIf( dph.scmbd, dobropis );
                line.Price.PriceAmount.CurrencyID = fav.Head.c ?? "EUR";
                // A negative base is written as a positive price with quantity -1. For example,
                // base -30 gives price 30 and quantity -1, so the line amount stays -30.
                if( line.Price.PriceAmount.Value < 0 )
                    {
                    line.Price.PriceAmount.Value = 0 - line.Price.PriceAmount.Value;
                    line.InvoicedQuantity.Value = -1;
                    }

                if( !string.IsNullOrEmpty( dph.favxx ))
                    {
                    line.DocumentReference = new DocumentReferenceModel( dph.FavxxDf + "/" + dph.FavxxFaktc );
                    }

                lines.Add( line );
                lineNo++;
                }
            }

        /// <summary>
        /// Writes one line per item, with the ID Druhdok-Cdok-Xn. The quantity is Mnv, or 1 when
        /// Mnv is null, and it is negated for credit notes. The unit price Cm_bdph is not negated,
        /// so a credit-note line has a negative quantity and a positive price. Mjefa, when present,
        /// overrides the unit converted from Mj.
        /// </summary>
        private static void LoadInvoiceLineFromDL( List<InvoiceLineModel> lines, FavModel fav, bool dobropis )
            {
            foreach( var item in fav.Items )
                {
                var line = new InvoiceLineModel();

                line.ID.Value = item.Druhdok + "-" + item.Cdok + "-" + item.Xn;
                line.Note = null;
                line.InvoicedQuantity.Value = NegateIf( item.Mnv.GetValueOrDefault( 1 ), dobropis );
                line.InvoicedQuantity.UnitCode = item.Mjefa ?? ConvertQtyUnit( item.Mj );
                line.LineExtensionAmount.Value = NegateIf( item.Cm_suma, dobropis );
                line.LineExtensionAmount.CurrencyID = fav.Head.c ?? "EUR";
                line.AccountingCost = null;
                line.Item.Description = null;
                line.Item.Name = item.Nazov;
                if( !string.IsNullOrEmpty( item.Alterkod ) )
                    line.Item.BuyersItemIdentification = new IdentificationModel( item.Alterkod );
                if( !string.IsNullOrEmpty( item.Kod ) )
                    line.Item.SellersItemIdentification = new IdentificationModel( item.Kod );
                if( !string.IsNullOrEmpty( item.Barcode ) )
                    line.Item.StandardItemIdentification = new StandardIdentificationModel( item.Barcode );
                if( !string.IsNullOrEmpty( item.Povod ) )
                    line.Item.OriginCountry = new CountryModel() { IdentificationCode = item.Povod };

                var tax = CalculateTax( item.Flg_dph, item.Sadzba_dph );
                line.Item.ClassifiedTaxCategory = new TaxCategoryModel( tax.Id, tax.Percent, tax.ExemptionReason );

                line.Price.PriceAmount.Value = item.Cm_bdph.GetValueOrDefault();
                line.Price.PriceAmount.CurrencyID = fav.Head.c ?? "EUR";
                // A negative unit price is written as its absolute value, and the quantity turns
                // its sign, so quantity x price stays the line amount from Cm_suma.
                // For example, Cm_bdph -5 with Mnv 3 gives price 5 and quantity -3.
                if( line.Price.PriceAmount.Value < 0 )
                    {
                    line.Price.PriceAmount.Value = 0 - line.Price.PriceAmount.Value;
                    line.InvoicedQuantity.Value = 0 - line.InvoicedQuantity.Value;
                    }

                // Only O and S pass through; any other category, null included, is sent as Z.
                var zdrtyp = item.Kategoria switch
                    {
                    "O" => "O",
                    "S" => "S",
                    _ => "Z"
                    };

                // supplier_order_number is built only when ObpCdok has a value; otherwise null is
                // passed.
                line.Item
                    .AddProperty( "item_type", zdrtyp )
                    .AddProperty( "units_per_carton", item.Balenie )
                    .AddProperty( "delivery_note_number", item.Druhdok + "/" + item.Cdok )
                    .AddProperty( "delivery_note_date", Values.FormatDateIso( item.Datum ) )
                    .AddProperty( "delivery_date", Values.FormatDateIso( item.D_termin ) )
                    .AddProperty( "buyer_order_number", item.ObpExtcis )
                    .AddProperty( "buyer_order_date", Values.FormatDateIso( item.ObpDatum ) )
                    .AddProperty( "supplier_order_number", item.ObpCdok.HasValue ? item.ObpDruhdok + "/" + item.ObpCdok : null )
                    .AddProperty( "supplier_order_date", Values.FormatDateIso( item.ObpDatum ) )
                    .AddProperty( "ordered_by_gln", item.EdiFirma )
                    .AddProperty( "delivery_party_gln", item.EdiPobocka )
                    ;

                lines.Add( line );
                }
            }

        /// <summary>
        /// Buyers whose druh_statu is anything but A, null included, are skipped and marked with
        /// status X.
        /// </summary>
        private static bool CheckSkipped( FavModel fav )
            {
            return fav.Buy.druh_statu != "A";
            }

        /// <summary>
        /// Builds the path archive dir/FAV/year/month/df-faktc.xml with a four-digit year and a
        /// two-digit month. For example, month 3 gives folder 03, and df FV with faktc 15 gives
        /// FV-15.xml. A null d_vystav becomes DateOnly's default, which gives folders 0001 and 01.
        /// </summary>
        private static string CreateFavXmlFilename( ConfigEInvoice cfg, string df, string faktc, DateOnly date )
            {
            return Path.Combine(
                cfg.GetArchDir(),
                "FAV",
                date.Year.ToString( "0000" ),
                date.Month.ToString( "00" ),
                df + "-" + faktc + ".xml" );
            }

        /// <summary>
        /// Maps flg_fpdv to the type code. D is also the value that CreateFileFav treats as a
        /// credit note, and any other value, null included, gives 380.
        /// </summary>
        private static string CreateInvoiceType( string druh )
            {
            return druh switch
                {
                "D" => "381",
                "V" => "383",
                "Z" => "388",
                _ => "380"
                };
            }

        /// <summary>
        /// Unknown or null codes fall back to 30; D and X share 1, and R and Y share 57.
        /// </summary>
        private static string ConvertPaymentMeansCode( string druh )
            {
            return druh switch
                {
                "P" => "30",
                "H" => "10",
                "D" => "1",
                "I" => "59",
                "V" => "68",
                "R" => "57",
                "Z" => "97",
                "X" => "1",
                "Y" => "57",
                _ => "30"
                };
            }
        /// <summary>
        /// Used only when item.Mjefa is empty. Matching is case sensitive, so ks falls through to
        /// C62.
        /// </summary>
        private static string ConvertQtyUnit( string mj )
            {
            return mj switch
                {
                "KS" => "XPP",
                "PC" => "XPP",
                "KUS" => "XPP",
                "BAL" => "XBX",
                "KAR" => "XBX",
                "KRT" => "XBX",
                "PAL" => "XPX",
                "KG" => "KGM",
                "GR" => "GRM",
                "G" => "GRM",
                "MG" => "MGM",
                "TON" => "TNE",
                "T" => "TNE",
                "Q" => "DTN",
                "LT" => "LTR",
                "L" => "LTR",
                "CL" => "CLT",
                "ML" => "MLT",
                "M" => "MTR",
                "CM" => "CMT",
                "MM" => "MMT",
                "M2" => "MTK",
                "CM2" => "CMK",
                "M3" => "MTQ",
                "CM3" => "CMQ",
                "HOD" => "HUR",
                "H" => "HUR",
                "SUD" => "XBA",
                _ => "C62"
            };
            }

        /// <summary>
        /// Null becomes 0 whatever negate is; otherwise the sign flips only when negate is true, so
        /// (12.5, true) gives -12.5.
        /// </summary>
        private static decimal NegateIf( decimal? value, bool negate )
            {
            return value.HasValue
                ? negate ? -value.Value : value.Value
                : 0;
            }

        /// <summary>
        /// Returns the category id, percent and exemption reason. B and C give AE with percent 0,
        /// and the rate appears only inside the reason text. D and E give E with fixed reasons. Any
        /// other flag uses the rate: 20 gives S with 20, while 0 or null gives Z with 0, because a
        /// null rate never compares greater than 0.
        /// </summary>
        private static TaxDetails CalculateTax( string flgDph, decimal? sadzba )
            {     
            string id = "E";
            decimal percent = 0;
            string reason = null; 
            
            switch( flgDph )
                {
                case "B":
                case "C":
                    id = "AE";
                    reason = $"Reverse charge ({sadzba}%)";
                    break;
                case "D":
                    id = "E";
                    reason = "Export outside of EU";
                    break;
                case "E":
                    id = "E";
                    reason = "Outside the scope of tax (SK: zalohove obaly)";
                    break;
                default:
                    percent = sadzba.GetValueOrDefault();
                    id = sadzba > 0 ? "S" : "Z";
                    break;
                }

            return new TaxDetails( id, percent, reason );
            }

        /// <summary>
        /// Renders the invoice as a PDF and embeds it base64-encoded as an additional document
        /// reference. The attachment is named df-faktc.pdf and carries the same df/faktc ID as the
        /// invoice.
        /// </summary>
        private static void CreatePdf( List<AdditionalDocumentReferenceModel> docs, FavModel fav )
            {
            byte[] bytes = FavReportPdf.CreatePdf( fav );

            var attach64 = new EmbeddedDocumentBinaryObjectModel
                {
                Mime = "application/pdf",
                Filename = fav.Head.df + "-" + fav.Head.faktc + ".pdf",
                Value = Convert.ToBase64String( bytes )
                };
            var att = new AttachmentModel
                {
                    EmbeddedDocumentBinaryObject = attach64
                };
            var doc = new AdditionalDocumentReferenceModel
                {
                ID = new TypeID( fav.Head.df + "/" + fav.Head.faktc ),
                DocumentDescription = "Faktúra v PDF",
                Attachment = att
                }
                ;
            docs.Add( doc );
            }
        }

    /// <summary>
    /// Carries the result of CalculateTax into TaxCategoryModel and into subtotal matching in
    /// LoadTax.
    /// </summary>
    public record TaxDetails( string Id, decimal Percent, string ExemptionReason );
    }
