namespace PriroRio.Common
{
    /// <summary>
    /// Writes a document piece by piece: lines of text, wrapped paragraphs at an indent level,
    /// and division lines; the file is written at the end.
    /// </summary>
    public interface IFileWriter
    {
        /// <summary>
        /// Writes one line of text at the current indent.
        /// </summary>
        void DrawText(string text, FileWriterStyle style);

        /// <summary>
        /// Writes text wrapped to the width left at the current indent, as a list item when
        /// bulleted.
        /// </summary>
        void DrawParagraph(string text, FileWriterStyle style, bool bulleted = false);

        /// <summary>
        /// Writes a heavy or a light line across the page.
        /// </summary>
        void DrawDivisionLine(bool heavy);

        void IncreaseIndent();

        void DecreaseIndent();

        void WriteToFile(string filename);
    }
}
