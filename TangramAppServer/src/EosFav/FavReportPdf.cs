/*
 * Renders one invoice held in a FavModel into PDF bytes. CreatePdf sets up a single A4 page
 * template with a grey title band and a content column. It then fills the column in a fixed order
 * through the private builders: supplier and customer addresses, the free-text block, the VAT
 * table, the totals with a Pay by Square QR code, an optional footer text and the
 * per-delivery-note item tables. Each builder reads directly from the model (Head, Sup, Buy, Fin,
 * Dph, Skladh, Items) and writes into the layout descriptor it is given, so the model is the only
 * state they share.
 */
using TangramLib.dbmodel;
using TerraFluent.Pdf.Reporting.Barcodes;
using TerraFluent.Pdf.Reporting.Core;
using TerraFluent.Pdf.Reporting.Helpers;
using static TangramLib.core.Values;
using static TangramLib.dbmodel.LookupManager;

namespace TangramAppServer.EosFav
{
    /// <summary>
    /// Has no fields; every layout call works only on the model passed to CreatePdf.
    /// </summary>
    public static class FavReportPdf
    {
        /// <summary>
        /// Builds the whole document description and publishes it, and the returned array is the
        /// finished PDF. fav.Head, Sup, Buy, Fin, Dph, Skladh and Items are all dereferenced
        /// without null checks, so each must be set.
        /// </summary>
        public static byte[] CreatePdf(FavModel fav)
        {
            var hdr = fav.Head;

            var document = PdfDocument.Create(container =>
            {
                container.Page(page =>
                {
                    page.Size(PageSize.A4);
                    // Margins are 20 units top and bottom and 30 left and right, in the layout
                    // library's units.
                    page.MarginVertical(20);
                    page.MarginHorizontal(30);
                    page.PageColor(Color.White);
                    // The 8pt default applies everywhere unless a cell overrides it, as the title
                    // (16), the amount due (12) and the VAT legend (7) do.
                    page.DefaultTextStyle(s => s.FontFamily("Roboto").FontSize(8));

                    // HEADER
                    page.Header()
                        .Background(Color.Grey.Lighten2)
                        .PaddingHorizontal(4)
                        .Row(r =>
                        {
                            // The title takes all width left over by the page counter. It joins
                            // hdr.df and hdr.faktc with a slash, which is the same value later put
                            // into the QR payment's InvoiceId, so a change to one format should be
                            // mirrored in the other.
                            r.RelativeItem(1)
                                .AlignLeft()
                                .AlignMiddle()
                                .Text("Faktúra " + hdr.df + "/" + hdr.faktc)
                                .Bold().FontSize(16);

                            // AutoItem sizes this column to its text, so the counter sits flush
                            // right without a fixed width.
                            r.AutoItem()
                                .AlignMiddle()
                                .Column(c =>
                                {
                                    c.Item()
                                        .AlignRight()
                                        .Text(t =>
                                        {
                                            // The counter is composed of spans, e.g. "Strana 2 /
                                            // 3" on the second page of a three-page document.
                                            t.Span("Strana ");
                                            t.CurrentPageNumber();
                                            t.Span(" / ");
                                            t.TotalPages();
                                        })
                                        .Bold();
                                });
                        });

                    // CONTENT
                    page.Content()
                        .MarginTop(8)
                        .Column(col =>
                        {
                            // Sections are stacked in the order below with 6 units between them.
                            // Items go last because CreateItemsBlock begins with a page break,
                            // which keeps the summary sections together ahead of it.
                            col.Spacing(6);

                            // HEADER ROWS
                            col.Item().Row(row => { CreateAddressRow(row, fav); });
                            // The footer text is added only when FooterText is non-empty, and item
                            // tables only when Skladh holds at least one delivery note.
                            col.Item().Row(row => { CreateTextBlock(row, fav); });

                            // VAT
                            col.Item().Table(vat => CreateVatBlock(vat, fav));

                            // SUMMARY + QR
                            col.Item().Row(row => { CreateSummaryBlock(row, fav); });

                            // FOOTER TEXT
                            if (!string.IsNullOrEmpty(fav.FooterText))
                                col.Item().Text(fav.FooterText);

                            // ITEMS
                            if (fav.Skladh.Count > 0)
                                CreateItemsBlock(col, fav);
                        });
                });
            });

            return document.PublishPdf();
        }

        /// <summary>
        /// Lays out two bordered boxes of equal width side by side: the supplier with bank and
        /// payment symbols on the left, and the customer with a delivery branch on the right. Each
        /// box has its own AddRow local function that closes over that box's column descriptor.
        /// </summary>
        private static void CreateAddressRow(RowDescriptor row, FavModel fav)
        {
            row.Spacing(8);

            // LEFT ADDRESS BLOCK
            row.RelativeItem(1)
                .Border(1)
                .Padding(4)
                .Column(list =>
                {
                    var sup = fav.Sup;
                    var hdr = fav.Head;

                    // A null part of the interpolated address becomes an empty segment, so missing
                    // fields leave blank lines instead of failing.
                    AddRow("Dodávateľ", $"{sup.nazov1}\n{sup.nazov2}\n{sup.ulica}\n{sup.psc} {sup.mesto}\n{sup.stat}", true);
                    AddRow("IČO", sup.ico);
                    AddRow("DIČ", sup.dicdu);
                    AddRow("IČ DPH", hdr.uicdph);
                    AddRow("Telefón", sup.telefon);
                    AddRow("Mail", sup.email);
                    AddRow("Banka", fav.Fin.bankpob);
                    AddRow("BIC", fav.Fin.bankswift);
                    AddRow("IBAN", fav.Fin.bankiban);
                    AddRow("Variabilný symbol", hdr.vs, true);
                    AddRow("Konštantný symbol", hdr.ks);
                    AddRow("Špecifický symbol", hdr.ss);
                    AddRow("Splatnosť", FormatDateText(hdr.d_splatn), true);
                    AddRow("Dátum vyhotovenia", FormatDateText(hdr.d_vystav));
                    AddRow("Dátum dodania", FormatDateText(hdr.d_zdanpl));
                    AddRow("EVČ dodávateľa liehu", sup.lieh_evc);
                    // String concatenation turns null parts into empty strings, so when both are
                    // missing this row still prints a single space.
                    AddRow("Incoterm", hdr.incoterm + " " + hdr.ittext);

                    // local helper function
                    void AddRow(string label, string value, bool bold = false)
                    {
                        // The label sits in a fixed 100-unit column and the value takes the rest.
                        // The value is coalesced to empty so null fields print blank.
                        list.Item().Row(r =>
                        {
                            r.ConstantItem(100).Text(label);
                            var t = r.RelativeItem(1).Text(value ?? string.Empty);
                            if (bold) t.Bold();
                        });
                    }
                });

            // RIGHT CUSTOMER BLOCK
            row.RelativeItem(1)
                .Border(1)
                .Padding(4)
                .Column(list =>
                {
                    var buy = fav.Buy;
                    var hdr = fav.Head;

                    AddRow("Odberateľ", $"{buy.nazov1}\n{buy.nazov2}\n{buy.ulica}\n{buy.psc} {buy.mesto}\n{buy.stat}", true);
                    AddRow("IČO", buy.ico);
                    AddRow("DIČ", buy.dicdu);
                    AddRow("IČ DPH", hdr.icdph);
                    // The delivery branch comes from the buyer's delivery_* fields and is laid out
                    // the same way as the main address.
                    AddRow("Pobočka", $"{buy.delivery_company}\n{buy.delivery_addr1}\n{buy.delivery_addr2}\n{buy.delivery_post} {buy.delivery_city}\n{buy.delivery_country}", true);
                    AddRow("Telefón", buy.telefon);
                    AddRow("Mail", buy.email);
                    // hdr.sp_uhrady holds a code, and the printed text is the label that the
                    // SposobUhrady lookup returns for it.
                    AddRow("Spôsob úhrady", SposobUhrady.GetLabel(hdr.sp_uhrady));
                    AddRow("Objednávka", hdr.objcis);
                    AddRow("Trasa", hdr.trasa);

                    // local helper function
                    void AddRow(string label, string value, bool bold = false)
                    {
                        list.Item().Row(r =>
                        {
                            r.ConstantItem(100).Text(label);
                            var t = r.RelativeItem(1).Text(value ?? string.Empty);
                            if (bold) t.Bold();
                        });
                    }
                });
        }
        /// <summary>
        /// Draws one bordered box sized to its content through AutoItem. Its label column is 80
        /// units, narrower than the 100 used in the address boxes.
        /// </summary>
        private static void CreateTextBlock(RowDescriptor row, FavModel fav)
        {
            row.AutoItem()
                .Border(1)
                .Padding(4)
                .Column(list =>
                {
                    var hdr = fav.Head;

                    AddRow("Text", hdr.text);
                    AddRow("Prílohy", hdr.prilohy);
                    // Lists every delivery note as druhdok/cdok followed by its date in
                    // dd.MM.yyyy, separated by ", ". When Skladh is empty, the value is an empty
                    // string.
                    AddRow("Dodacie listy", string.Join(", ", fav.Skladh.Select(e => $"{e.druhdok}/{e.cdok} {e.datum:dd.MM.yyyy}")));
                    // Prints hdr.povodna followed by its formatted date. The row is still drawn
                    // when both are empty.
                    AddRow("Pôvodná faktúra", hdr.povodna + " " + FormatDateText(hdr.d_povodna));

                    // local helper function
                    void AddRow(string label, string value, bool bold = false)
                    {
                        list.Item().Row(r =>
                        {
                            r.ConstantItem(80).Text(label);
                            var t = r.RelativeItem(1).Text(value ?? string.Empty);
                            if (bold) t.Bold();
                        });
                    }
                });
        }
        /// <summary>
        /// Builds the VAT summary as a boxed five-column table: a bold header row, one row per
        /// entry in fav.Dph, and a closing legend row. Borders are split across cells (top on the
        /// header, left on first cells, right on last cells, bottom only on the legend) so that
        /// together they draw a single outline. With an empty Dph, only the header and the legend
        /// appear.
        /// </summary>
        private static void CreateVatBlock(TableDescriptor table, FavModel fav)
        {
            // The four fixed columns take 30+60+60+20 = 170 units, and the note column gets the
            // remaining width.
            table.ColumnsDefinition(cols =>
            {
                cols.ConstantColumn(30);
                cols.ConstantColumn(60);
                cols.ConstantColumn(60);
                cols.ConstantColumn(20);
                cols.RelativeColumn(5);
            });

            table.HeaderRow(r =>
            {
                r.Cell(1, 1).BorderTop(1).BorderLeft(1).PaddingHorizontal(2).Text("DPH").Bold();
                r.Cell(1, 1).BorderTop(1).PaddingHorizontal(2).AlignRight().Text("Základ").Bold();
                r.Cell(1, 1).BorderTop(1).PaddingHorizontal(2).AlignRight().Text("Daň").Bold();
                r.Cell(1, 1).BorderTop(1).PaddingHorizontal(2).Text("KV").Bold();
                r.Cell(1, 1).BorderTop(1).BorderRight(1).PaddingHorizontal(2).Text("Poznámka").Bold();
            });

            foreach (var item in fav.Dph)
            {
                table.Row(r =>
                {
                    // Shows the flag letter and the rate, e.g. flg_dph "A" with sadzba_dph 20
                    // gives "A 20%". The letters are the ones explained in the legend row below.
                    r.Cell(1, 1).BorderLeft(1).PaddingHorizontal(2).Text($"{item.flg_dph} {item.sadzba_dph}%");
                    r.Cell(1, 1).PaddingHorizontal(2).AlignRight().Text(FormatCurrency(item.scmbd));
                    r.Cell(1, 1).PaddingHorizontal(2).AlignRight().Text(FormatCurrency(item.scmdan));
                    r.Cell(1, 1).PaddingHorizontal(2).Text(item.kvoddiel ?? string.Empty);
                    r.Cell(1, 1).BorderRight(1).PaddingHorizontal(2).Text(item.popis ?? string.Empty);
                });
            }

            table.Row(r =>
            {
                // Cell(5, 1) matches the five columns defined above, so the legend runs the full
                // width of the table.
                r.Cell(5, 1)
                    .BorderLeft(1).BorderRight(1).BorderBottom(1)
                    .AlignCenter()
                    .Text("Režim DPH: A=Tuzemsko, B=Prenos daňovej povinnosti v tuzemsku, C=Prenos daňovej povinnosti v EÚ, D=Vývoz do tretích krajín")
                    .FontSize(7);
            });
        }
        /// <summary>
        /// Places the totals box on the left and a fixed 120-unit QR box on the right. The totals
        /// are taken from the stored header sums (scmbd, scmdan, scmzal, scmzao, scmuhr), not added
        /// up from the Dph rows.
        /// </summary>
        private static void CreateSummaryBlock(RowDescriptor row, FavModel fav)
        {
            row.Spacing(8);

            // LEFT SUMMARY COLUMN
            row.RelativeItem(1)
                .Border(1)
                .Padding(4)
                .Column(list =>
                {
                    var hdr = fav.Head;

                    list.Item().Row(r =>
                    {
                        r.ConstantItem(90).Text("Rekapitulácia").Bold();
                        // hdr.c is printed beside the heading, with "" when null.
                        r.ConstantItem(80).AlignRight().Text(hdr.c ?? "").Bold();
                    });

                    list.Item().Row(r =>
                    {
                        r.ConstantItem(90).Text("Základ DPH");
                        r.ConstantItem(80).AlignRight().Text(FormatCurrency(hdr.scmbd));
                    });

                    list.Item().Row(r =>
                    {
                        r.ConstantItem(90).Text("Daň");
                        r.ConstantItem(80).AlignRight().Text(FormatCurrency(hdr.scmdan));
                    });

                    list.Item().Row(r =>
                    {
                        r.ConstantItem(90).Text("Odpočítané zálohy");
                        r.ConstantItem(80).AlignRight().Text(FormatCurrency(hdr.scmzal));
                    });

                    list.Item().Row(r =>
                    {
                        r.ConstantItem(90).Text("Zaokrúhlenie");
                        r.ConstantItem(80).AlignRight().Text(FormatCurrency(hdr.scmzao));
                    });

                    list.Item().Row(r =>
                    {
                        r.ConstantItem(90).Text("K úhrade").FontSize(12).Bold();
                        r.ConstantItem(80).AlignRight().Text(FormatCurrency(hdr.scmuhr)).FontSize(12).Bold();
                    });

                    // The discount sentence is added only when both skonto and scmuhr hold
                    // positive values. The type patterns fail on null, so a missing value skips
                    // the block.
                    if (hdr is not null && hdr.skonto is decimal sk && sk > 0 && hdr.scmuhr is decimal sd && sd > 0)
                    {
                        // Worked example: scmuhr 200 and skonto 2 give 200 × (1 − 2/100) = 196,
                        // printed as "196.00" with the current culture's decimal separator. The
                        // empty text item before the sentence adds a blank line.
                        var amountToPay = hdr.scmuhr.GetValueOrDefault() * (1 - (hdr.skonto.GetValueOrDefault() / 100m));
                        list.Item().Text("");
                        list.Item().Text($"V prípade uhradenia faktúry v lehote splatnosti sa poskytne skonto {hdr.skonto}% (suma k úhrade {amountToPay:0.00})");
                    }
                });

            // RIGHT QR CODE COLUMN
            row.ConstantItem(120)
                .Border(1)
                .Padding(4)
                .Column(list =>
                {
                    var hdr = fav.Head;

                    // The payment record reuses the df/faktc invoice id and the variable symbol.
                    // It takes the full scmuhr, not the discounted amount, along with the
                    // supplier's IBAN and BIC from Fin and the supplier's nazov1 as beneficiary.
                    // The due date is set to null.
                    var payBySquareDoc = new TangramLib.PayBySquare.PayBySquareDocument();
                    payBySquareDoc.InvoiceId = hdr.df + "/" + hdr.faktc;
                    payBySquareDoc.Payment.Amount = hdr.scmuhr;
                    payBySquareDoc.Payment.PaymentDueDate = null;
                    payBySquareDoc.Payment.VariableSymbol = hdr.vs;
                    payBySquareDoc.Payment.Iban = fav.Fin.bankiban;
                    payBySquareDoc.Payment.Bic = fav.Fin.bankswift;
                    payBySquareDoc.BeneficiaryName = fav.Sup.nazov1;

                    // The generated string is what the QR code encodes.
                    var payBySquareString = TangramLib.PayBySquare.PayBySquareGenerator.GenerateString(payBySquareDoc);

                    list.Item().AlignCenter().Text("Pay By Square");
                    // The 110-unit code fits the 120-unit column minus 4 units of padding on each
                    // side (112 units). Quartile error correction is used.
                    list.Item().AlignCenter().QrCode(payBySquareString, 110, QrErrorCorrectionLevel.Quartile);
                });
        }

        /// <summary>
        /// After a page break, appends one heading and one table per delivery note in Skladh. Each
        /// table lists the Items whose Skladhxx equals that note's xx, so items that match no note
        /// are not printed.
        /// </summary>
        private static void CreateItemsBlock(ColumnDescriptor col, FavModel fav)
        {
            // The page break keeps the item listing off the page that holds the invoice summary.
            col.Item().PageBreak();

            foreach (var dl in fav.Skladh)
            {
                // DL HEADER
                col.Item()
                    .Background(Color.Grey.Lighten2)
                    .PaddingHorizontal(2)
                    .Row(r =>
                    {
                        // The heading shows druhdok/cdok and the formatted date, with a note on
                        // the right that prices exclude VAT.
                        r.RelativeItem(1).AlignLeft().Text($"Dodací list {dl.druhdok}/{dl.cdok} {FormatDateText(dl.datum)}").Bold();
                        r.RelativeItem(1).AlignRight().Text("(ceny bez DPH)").Bold();
                    });

                // ITEMS TABLE
                col.Item().Table(t =>
                {
                    // Defines ten columns in header order, and only the item code column
                    // stretches. The fixed columns take 385 units in total.
                    t.ColumnsDefinition(cols =>
                    {
                        cols.ConstantColumn(20);
                        cols.RelativeColumn(1);
                        cols.ConstantColumn(75);
                        cols.ConstantColumn(50);
                        cols.ConstantColumn(30);
                        cols.ConstantColumn(50);
                        cols.ConstantColumn(35);
                        cols.ConstantColumn(45);
                        cols.ConstantColumn(20);
                        cols.ConstantColumn(60);
                    });

                    // HEADER
                    t.HeaderRow(r =>
                    {
                        r.Cell(1, 1).PaddingHorizontal(2).AlignCenter().Text("R.").Bold();
                        r.Cell(1, 1).PaddingHorizontal(2).Text("Kód položky").Bold();
                        r.Cell(1, 1).PaddingHorizontal(2).Text("Čiarový kód").Bold();
                        r.Cell(1, 1).PaddingHorizontal(2).AlignRight().Text("Jedn.cena").Bold();
                        r.Cell(1, 1).PaddingHorizontal(2).AlignRight().Text("Zľava").Bold();
                        r.Cell(1, 1).PaddingHorizontal(2).AlignRight().Text("Zľav.cena").Bold();
                        r.Cell(1, 1).PaddingHorizontal(2).Text("DPH").Bold();
                        r.Cell(1, 1).PaddingHorizontal(2).AlignRight().Text("Množstvo").Bold();
                        r.Cell(1, 1).PaddingHorizontal(2).Text("MJ").Bold();
                        r.Cell(1, 1).PaddingHorizontal(2).AlignRight().Text("Spolu").Bold();
                    });

                    // ITEMS
                    foreach (var item in fav.Items.Where(f => f.Skladhxx == dl.xx))
                    {
                        // Each item occupies two table rows: a row of values, then a row holding
                        // the item name.
                        t.Row(r =>
                        {
                            r.Cell(1, 1).PaddingHorizontal(2).AlignCenter().Text($"{item.Xn}");
                            r.Cell(1, 1).PaddingHorizontal(2).Text(item.Kod ?? "");
                            r.Cell(1, 1).PaddingHorizontal(2).Text(item.Barcode ?? "");
                            // The format 0.00### shows two to five decimal places, e.g. 1.5 gives
                            // "1.50" and 1.23456 gives "1.23456". The line total at the end of the
                            // row uses exactly two decimals.
                            r.Cell(1, 1).PaddingHorizontal(2).AlignRight().Text($"{item.Cm_cenn:0.00###}");
                            r.Cell(1, 1).PaddingHorizontal(2).AlignRight().Text($"{item.Zlava:0.00}%");
                            r.Cell(1, 1).PaddingHorizontal(2).AlignRight().Text($"{item.Cm_bdph:0.00###}");
                            r.Cell(1, 1).PaddingHorizontal(2).Text($"{item.Flg_dph} {item.Sadzba_dph}%");
                            r.Cell(1, 1).PaddingHorizontal(2).AlignRight().Text($"{item.Mnv}");
                            r.Cell(1, 1).PaddingHorizontal(2).Text(item.Mj ?? "");
                            r.Cell(1, 1).PaddingHorizontal(2).AlignRight().Text($"{item.Cm_suma:0.00}");
                        });

                        t.Row(r =>
                        {
                            r.Cell(1, 1).PaddingHorizontal(2).AlignCenter().Text(string.Empty);
                            // The blank first cell keeps the name under the code column. Together
                            // with Cell(9, 1), it accounts for all ten columns defined above.
                            r.Cell(9, 1).PaddingHorizontal(2).Text(item.Nazov ?? "");
                        });
                    }
                });
            }
        }
    }
}
