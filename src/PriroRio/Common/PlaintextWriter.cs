/*
 * Builds a plain-text document in an in-memory buffer and saves it in one write. Each drawing call
 * appends whole lines, prefixed by the indent that IncreaseIndent and DecreaseIndent set between
 * calls. The styles don't change the output, and WriteToFile leaves the buffer intact.
 */
using System;
using System.IO;
using System.Text;

namespace PriroRio.Common
{
    /// <summary>
    /// Writes a document as plain text, 80 characters wide, four spaces an indent level.
    /// </summary>
    public class PlaintextWriter : IFileWriter
    {
        private const int LineWidth = 80;
        private const int IndentWidth = 4;
        private readonly StringBuilder document = new StringBuilder();
        private int indent;

        private string Indentation
        {
            get { return new string(' ', this.indent * IndentWidth); }
        }

        public void DrawText(string text, FileWriterStyle style)
        {
            this.document.AppendLine(this.Indentation + text);
        }

        public void DrawParagraph(string text, FileWriterStyle style, bool bulleted = false)
        {
            string firstPrefix = this.Indentation + (bulleted ? "* " : string.Empty);
            string prefix = firstPrefix;
            StringBuilder line = new StringBuilder(prefix);
            // Null text gives a line of just the prefix, and runs of whitespace collapse to single
            // spaces.
            foreach (string word in (text ?? string.Empty).Split(new[] { ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Wraps only when the line already holds a word, so an overlong word stays whole.
                // For example, a 76-character line plus a five-letter word needs 82 columns, so it
                // wraps.
                if (line.Length > prefix.Length && line.Length + 1 + word.Length > LineWidth)
                {
                    this.document.AppendLine(line.ToString());
                    prefix = new string(' ', firstPrefix.Length);
                    line = new StringBuilder(prefix);
                }

                line.Append(line.Length > prefix.Length ? " " + word : word);
            }

            this.document.AppendLine(line.ToString());
        }

        public void DrawDivisionLine(bool heavy)
        {
            this.document.AppendLine(new string(heavy ? '=' : '-', LineWidth));
        }

        public void IncreaseIndent()
        {
            this.indent++;
        }

        public void DecreaseIndent()
        {
            // Below zero, the next indented line throws, so calls must stay balanced.
            this.indent--;
        }

        public void WriteToFile(string filename)
        {
            File.WriteAllText(filename, this.document.ToString());
        }
    }
}
