/*
 * Builds one A4 page layout with a title header, a column of three text items and a page-numbered
 * footer, and publishes it to output.pdf in the working directory.
 */
using TerraFluent.Pdf.Reporting.Core;
using TerraFluent.Pdf.Reporting.Helpers;

namespace TangramLib.test;

public static class TerraFluentPdfTest
{
    public static void Run()
    {
        PdfDocument.Create(container =>
        {
            container.Page(page =>
            {
                page.Size(PageSize.A4);
                page.Margin(2, Unit.Centimetre);
                page.PageColor(Color.White);
                // Texts without their own size use 11, while the header sets 24 and the footer
                // numbers set 9.
                page.DefaultTextStyle(s => s.FontSize(11));

                page.Header()
                    .Text("My Report")
                    .Bold().FontSize(24).FontColor(Color.Blue.Darken2);

                page.Content()
                    .Column(col =>
                    {
                        col.Spacing(8);
                        col.Item().Text("Hello, TerraFluent.Pdf.Reporting!");
                        col.Item().Text("This paragraph is italic.").Italic();
                        // Margin, background and padding are chained before the text, setting the
                        // grey box off from its neighbours and the text from the box edge.
                        col.Item()
                           .Margin(6)
                           .Background(Color.Grey.Lighten4)
                           .Padding(10)
                           .Text("Indented callout box")
                           .Bold();
                    });

                // The footer joins four pieces in order, so page 2 of 3 reads 'Page 2 / 3'.
                page.Footer()
                    .AlignCenter()
                    .Text(txt =>
                    {
                        txt.Span("Page ");
                        txt.CurrentPageNumber().FontSize(9);
                        txt.Span(" / ");
                        txt.TotalPages().FontSize(9);
                    });
            });
        })
        .PublishPdf("output.pdf");
    }
}
