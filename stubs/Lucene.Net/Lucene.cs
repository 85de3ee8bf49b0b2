// Stand-in for the Lucene.Net 1.x API that SearchService and RTFParser call: only the called
// members, each handing its work to Lucene.Net 4.8.
extern alias Lucene48;
using System;
using System.IO;
using L = Lucene48::Lucene.Net;

namespace Lucene.Net.Analysis
{
    /// <summary>Text analyzer; wraps the 4.8 analyzer that does the work.</summary>
    public abstract class Analyzer
    {
        internal abstract L.Analysis.Analyzer Inner { get; }
    }
}

namespace Lucene.Net.Analysis.Standard
{
    /// <summary>The standard tokenizer, lower case and stop word filter.</summary>
    public class StandardAnalyzer : Lucene.Net.Analysis.Analyzer
    {
        private readonly L.Analysis.Analyzer _inner = new L.Analysis.Standard.StandardAnalyzer(L.Util.LuceneVersion.LUCENE_48);

        internal override L.Analysis.Analyzer Inner
        {
            get { return _inner; }
        }
    }
}

namespace Lucene.Net.Documents
{
    /// <summary>A stored document of the index.</summary>
    public class Document
    {
        private readonly L.Documents.Document _inner;

        internal Document(L.Documents.Document inner)
        {
            _inner = inner;
        }

        /// <summary>The stored value of the field, or null.</summary>
        public string Get(string name)
        {
            return _inner.Get(name);
        }
    }

    /// <summary>Dates kept as milliseconds since 1970-01-01 UTC, written in base 36.</summary>
    public class DateField
    {
        public static DateTime StringToDate(string s)
        {
            long milliseconds = 0;
            foreach (char c in s.ToLowerInvariant())
            {
                milliseconds = milliseconds * 36 + (char.IsDigit(c) ? c - '0' : c - 'a' + 10);
            }
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(milliseconds).ToLocalTime();
        }
    }
}

namespace Lucene.Net.Search
{
    /// <summary>A parsed query.</summary>
    public class Query
    {
        internal readonly L.Search.Query Inner;

        internal Query(L.Search.Query inner)
        {
            Inner = inner;
        }

        public override string ToString()
        {
            return Inner.ToString();
        }
    }

    /// <summary>Searches the index in a folder.</summary>
    public class IndexSearcher
    {
        private readonly L.Store.Directory _directory;
        private readonly L.Index.DirectoryReader _reader;
        private readonly L.Search.IndexSearcher _searcher;

        /// <summary>Opens the index; throws when the folder holds none.</summary>
        public IndexSearcher(string path)
        {
            _directory = L.Store.FSDirectory.Open(new DirectoryInfo(path));
            try
            {
                _reader = L.Index.DirectoryReader.Open(_directory);
            }
            catch
            {
                _directory.Dispose();
                throw;
            }
            _searcher = new L.Search.IndexSearcher(_reader);
        }

        /// <summary>All hits of the query, best score first.</summary>
        public Hits Search(Query query)
        {
            return new Hits(_searcher, _searcher.Search(query.Inner, Math.Max(1, _reader.MaxDoc)).ScoreDocs);
        }

        public void Close()
        {
            _reader.Dispose();
            _directory.Dispose();
        }
    }

    /// <summary>The ranked hits of a search.</summary>
    public class Hits
    {
        private readonly L.Search.IndexSearcher _searcher;
        private readonly L.Search.ScoreDoc[] _scoreDocs;

        internal Hits(L.Search.IndexSearcher searcher, L.Search.ScoreDoc[] scoreDocs)
        {
            _searcher = searcher;
            _scoreDocs = scoreDocs;
        }

        public int Length()
        {
            return _scoreDocs.Length;
        }

        public Lucene.Net.Documents.Document Doc(int n)
        {
            return new Lucene.Net.Documents.Document(_searcher.Doc(_scoreDocs[n].Doc));
        }
    }
}

namespace Lucene.Net.QueryParsers
{
    /// <summary>Parses query text against a default field.</summary>
    public class QueryParser
    {
        public static Lucene.Net.Search.Query Parse(string query, string field, Lucene.Net.Analysis.Analyzer analyzer)
        {
            L.QueryParsers.Classic.QueryParser parser = new L.QueryParsers.Classic.QueryParser(L.Util.LuceneVersion.LUCENE_48, field, analyzer.Inner);
            return new Lucene.Net.Search.Query(parser.Parse(query));
        }
    }
}
