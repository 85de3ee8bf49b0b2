/*
 * Runs RTFParser through the plug-in interface on temporary files, checking the text taken from a
 * small RTF document, the claimed extension and null analyzer, and a file that is not RTF.
 */
using System;
using System.IO;
using NortaRio.Plugin;
using NortaRio.Plugin.RTF;
using Xunit;

namespace Elvolix.Tests
{
    public class RtfParserTests
    {
        private static string WriteFile(string extension, string content)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
            File.WriteAllText(path, content);
            return path;
        }

        [Fact]
        public void ExtractReturnsThePlainTextOfAnRtfFile()
        {
            IParserPlugin plugin = new RTFParser();
            string path = WriteFile(".rtf", @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0 Hello {\b bold} world.\par Second paragraph.\par}");

            string text = plugin.Extract(path);

            // Line endings are unified and the ends trimmed, so only the words and the single
            // paragraph break between them are compared.
            Assert.Equal("Hello bold world.\nSecond paragraph.", text.Replace("\r\n", "\n").Trim());
            Assert.Equal(new[] { ".rtf" }, plugin.Extensions);
            Assert.Null(plugin.Analyzer);
        }

        [Fact]
        public void ExtractUnderMonoGivesAFileThatIsNotRtfAsItIs()
        {
            string path = WriteFile(".rtf", "plain text");

            Assert.Equal("plain text", new RTFParser().Extract(path).Trim());
        }
    }
}
