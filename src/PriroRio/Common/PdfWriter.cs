/*
 * Lays out the writer's text, wrapped paragraphs and division lines on A4 PDF pages, tracking a
 * vertical position and an indent level. Before each line or rule it checks the space left above
 * the bottom margin and opens a new page when the space runs short. Styles choose the font size
 * and whether the font is bold, and links are drawn in blue. The whole document is built and saved
 * only when WriteToFile is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace PriroRio.Common
{
    /// <summary>
    /// Writes a document as a PDF of A4 pages, starting a new page when one is full.
    /// </summary>
    public class PdfWriter : IFileWriter
    {
        private const double Margin = 50;
        private const double IndentWidth = 20;
        private readonly PdfDocumentBuilder builder = new PdfDocumentBuilder();
        private readonly PdfDocumentBuilder.AddedFont regularFont;
        private readonly PdfDocumentBuilder.AddedFont boldFont;
        private PdfPageBuilder page;
        /// <summary>
        /// The current position in PDF coordinates, which count upwards from the bottom of the
        /// page, so moving down means subtracting.
        /// </summary>
        private double top;
        private int indent;

        public PdfWriter()
        {
            this.regularFont = this.builder.AddStandard14Font(Standard14Font.Helvetica);
            this.boldFont = this.builder.AddStandard14Font(Standard14Font.HelveticaBold);
            this.AddPage();
        }

        private double Left
        {
            // With an indent of 2 this gives 50 + 2 × 20 = 90.
            get { return Margin + this.indent * IndentWidth; }
        }

        public void DrawText(string text, FileWriterStyle style)
        {
            this.DrawLine(text ?? string.Empty, style, this.Left);
        }

        public void DrawParagraph(string text, FileWriterStyle style, bool bulleted = false)
        {
            double left = this.Left;
            if (bulleted)
            {
                // The dash is drawn without moving down, so the first wrapped line shares its row,
                // half an indent (10) to the right.
                this.DrawLine("-", style, left, false);
                left += IndentWidth / 2;
            }

            double width = this.page.PageSize.Width - Margin - left;
            string line = string.Empty;
            foreach (string word in (text ?? string.Empty).Split(new[] { ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string longer = line.Length == 0 ? word : line + " " + word;
                // Words are added until the line would be too wide; a single word wider than the
                // space is still drawn alone on its own line.
                if (line.Length > 0 && this.Measure(longer, style) > width)
                {
                    this.DrawLine(line, style, left);
                    longer = word;
                }

                line = longer;
            }

            // Also runs for empty text, so an empty paragraph still takes up one blank line.
            this.DrawLine(line, style, left);
        }

        public void DrawDivisionLine(bool heavy)
        {
            this.MoveDown(8);
            // The rule is drawn at the current position after the page check, then the position
            // drops by another 8.
            this.page.DrawLine(new PdfPoint(Margin, this.top), new PdfPoint(this.page.PageSize.Width - Margin, this.top), heavy ? 1.5 : 0.5);
            this.top -= 8;
        }

        public void IncreaseIndent()
        {
            this.indent++;
        }

        public void DecreaseIndent()
        {
            this.indent--;
        }

        /// <summary>
        /// Builds the whole document at once and replaces any existing file.
        /// </summary>
        public void WriteToFile(string filename)
        {
            File.WriteAllBytes(filename, this.builder.Build());
        }

        private static double FontSize(FileWriterStyle style)
        {
            switch (style)
            {
                case FileWriterStyle.Header:
                    return 14;
                case FileWriterStyle.Subheader:
                    return 11;
                // SubsubHeader, Normal and Link all use size 10.
                default:
                    return 10;
            }
        }

        private PdfDocumentBuilder.AddedFont Font(FileWriterStyle style)
        {
            return (style == FileWriterStyle.Normal || style == FileWriterStyle.Link) ? this.regularFont : this.boldFont;
        }

        private double Measure(string text, FileWriterStyle style)
        {
            IReadOnlyList<Letter> letters = this.page.MeasureText(text, FontSize(style), new PdfPoint(0, 0), this.Font(style));
            // The text is measured from the origin, so the last letter's end gives its width;
            // empty text measures 0.
            return letters.Count == 0 ? 0 : letters.Last().EndBaseLine.X;
        }

        /// <summary>
        /// Writes one line at the left given and, unless told to stay, moves below it.
        /// </summary>
        private void DrawLine(string text, FileWriterStyle style, double left, bool advance = true)
        {
            double size = FontSize(style);
            // The line height is 1.4 times the font size, e.g. 14 points for size 10.
            this.MoveDown(size * 1.4);
            if (style == FileWriterStyle.Link)
            {
                this.page.SetTextAndFillColor(0, 0, 255);
            }

            this.page.AddText(text, size, new PdfPoint(left, this.top - size), this.Font(style));
            // The colour is reset after every line so that link blue does not carry over to the
            // next text.
            this.page.ResetColor();
            if (advance)
            {
                this.top -= size * 1.4;
            }
        }

        /// <summary>
        /// Starts a new page when the space below the current position is less than asked.
        /// </summary>
        private void MoveDown(double height)
        {
            if (this.top - height < Margin)
            {
                this.AddPage();
            }
        }

        private void AddPage()
        {
            this.page = this.builder.AddPage(PageSize.A4);
            // The indent is kept when a new page starts.
            this.top = this.page.PageSize.Top - Margin;
        }
    }
}
