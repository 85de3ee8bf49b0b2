// Stand-in for the indexer's plug-in contract: the indexer, which loads parser plug-ins and holds
// this interface, is not part of this repository.
using Lucene.Net.Analysis;

namespace NortaRio.Plugin
{
    /// <summary>A parser that pulls the plain text out of the files whose extensions it claims.</summary>
    public interface IParserPlugin
    {
        /// <summary>The plain text of the file.</summary>
        string Extract(string path);

        /// <summary>The analyzer for the extracted text; null leaves the indexer's default.</summary>
        Analyzer Analyzer { get; }

        /// <summary>The extensions claimed, with their dot, for example ".rtf".</summary>
        string[] Extensions { get; }
    }
}
