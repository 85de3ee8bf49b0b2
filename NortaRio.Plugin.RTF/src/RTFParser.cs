/*
 * Pulls plain text out of .rtf files by loading each one into a Windows Forms rich text box and
 * returning the box's text.
 */
using System.Windows.Forms;
using Lucene.Net.Analysis;
using NortaRio.Plugin;

namespace NortaRio.Plugin.RTF
{
    public class RTFParser : IParserPlugin
    {
        public RTFParser() { }

        public string Extract(string path) {
            using (RichTextBox richTextBox = new System.Windows.Forms.RichTextBox())
            {
                richTextBox.LoadFile(path);
                // The text string is returned before the using block disposes the control.
                return richTextBox.Text;
            }
        }

        public Analyzer Analyzer {
            get { return null; }
        }

        public string[] Extensions {
            get { return new[] {".rtf"}; }
        }
    }
}
