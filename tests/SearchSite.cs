/*
 * Hosts the search service in-process for tests. The constructor copies the service's page,
 * Global.asax, a rewritten web.config and every DLL into a fresh temp folder. It then opens a
 * Lucene 4.8 writer on the index folder and starts an ASP.NET application host there.
 * AddIndexedFile and TestDatabase fill what the site reads. Search sends a GET for SearchResults
 * through SiteRunner, which runs inside the hosted domain.
 */
extern alias Lucene48;
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Xml.Linq;
using L = Lucene48::Lucene.Net;

namespace Elvolix.Tests
{
    /// <summary>The search site, copied with its bin folder into a temporary folder and hosted in-process by ASP.NET, with an index and a database the tests write.</summary>
    public class SearchSite : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "Elvolix-site-" + Guid.NewGuid().ToString("N"));
        public readonly TestDatabase Database = new TestDatabase();
        private readonly SiteRunner _runner;
        private readonly L.Index.IndexWriter _indexWriter;

        public SearchSite()
        {
            // The service project is found by climbing four folders up from the test output
            // folder.
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../Elvolix.SearchService");
            Directory.CreateDirectory(Path.Combine(Root, "bin"));
            File.Copy(Path.Combine(source, "SearchService.asmx"), Path.Combine(Root, "SearchService.asmx"));
            File.Copy(Path.Combine(source, "Global.asax"), Path.Combine(Root, "Global.asax"));
            // These replacements turn on Debug, which the log test relies on, and point the
            // database and index at this instance's copies. A Replace whose text is absent from
            // the source web.config changes nothing.
            File.WriteAllText(Path.Combine(Root, "web.config"), File.ReadAllText(Path.Combine(source, "web.config"))
                .Replace("key=\"Debug\" value=\"false\"", "key=\"Debug\" value=\"true\"")
                .Replace("Data Source=/var/lib/elvolix/Elvolix.db", Database.ConnectionString)
                .Replace("/var/lib/elvolix/index", IndexPath));
            // The hosted domain loads assemblies from the site's bin folder, so SiteRunner's
            // assembly must be there before the host is created.
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                File.Copy(file, Path.Combine(Root, "bin", Path.GetFileName(file)));
            }
            L.Store.FSDirectory directory = L.Store.FSDirectory.Open(IndexPath);
            _indexWriter = new L.Index.IndexWriter(directory, new L.Index.IndexWriterConfig(L.Util.LuceneVersion.LUCENE_48, new L.Analysis.Standard.StandardAnalyzer(L.Util.LuceneVersion.LUCENE_48)));
            // CreateApplicationHost makes the SiteRunner inside the new domain and returns a proxy
            // to it, hence its MarshalByRefObject base.
            _runner = (SiteRunner)ApplicationHost.CreateApplicationHost(typeof(SiteRunner), "/", Root);
        }

        public string IndexPath
        {
            get { return Path.Combine(Root, "index"); }
        }

        /// <summary>Writes the file (unless it is to be missing) and indexes it as the indexer does.</summary>
        public void AddIndexedFile(string folder, string name, string body, DateTime modified, long length, bool onDisk = true)
        {
            string parent = Path.Combine(Root, folder);
            if (onDisk)
            {
                Directory.CreateDirectory(parent);
                File.WriteAllText(Path.Combine(parent, name), body);
            }
            L.Documents.Document document = new L.Documents.Document();
            // Body is analysed but not stored, so it is searchable yet not readable back. The
            // other fields are stored whole for the service to read from each hit.
            document.Add(new L.Documents.TextField("body", body, L.Documents.Field.Store.NO));
            document.Add(new L.Documents.StringField("name", name, L.Documents.Field.Store.YES));
            document.Add(new L.Documents.StringField("directparent", parent, L.Documents.Field.Store.YES));
            document.Add(new L.Documents.StringField("modified", ToDateField(modified), L.Documents.Field.Store.YES));
            document.Add(new L.Documents.StringField("length", length.ToString(), L.Documents.Field.Store.YES));
            _indexWriter.AddDocument(document);
            // Committing after each document makes it visible to a reader the service opens later.
            _indexWriter.Commit();
        }

        /// <summary>The DateField form: milliseconds since 1970-01-01 UTC in base 36, nine digits.</summary>
        private static string ToDateField(DateTime date)
        {
            // Times of unspecified kind, as the tests pass, are treated as local before
            // conversion. For example, 36 ms gives digit 0, then 36/36 = 1 gives 1, producing
            // "000000010"; 0 ms still runs the loop once, giving "000000000".
            long milliseconds = (long)(date.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
            string digits = string.Empty;
            do
            {
                digits = "0123456789abcdefghijklmnopqrstuvwxyz"[(int)(milliseconds % 36)] + digits;
                milliseconds /= 36;
            }
            while (milliseconds > 0);
            return digits.PadLeft(9, '0');
        }

        /// <summary>Calls SearchResults over HTTP GET; null when it returned null.</summary>
        public XElement[] Search(string queryTerm, string dateCriteria = "", string dateValue = "2000-01-01", string sizeCriteria = "", string sizeValue = "", int maxNoOfHits = 10)
        {
            // Only the term and the criteria are URL-encoded; dateValue and sizeValue go in as
            // given, so they must hold no characters needing escapes.
            string query = string.Format("address=http://host&queryTerm={0}&dateCriteria={1}&dateValue={2}&sizeCriteria={3}&sizeValue={4}&maxNoOfHits={5}",
                HttpUtility.UrlEncode(queryTerm), HttpUtility.UrlEncode(dateCriteria), dateValue, HttpUtility.UrlEncode(sizeCriteria), sizeValue, maxNoOfHits);
            XElement root = XElement.Parse(_runner.Get("SearchService.asmx/SearchResults", query));
            // A null from the web method arrives as a root marked xsi:nil, distinct from an empty
            // result list.
            if (root.Attribute(XName.Get("nil", "http://www.w3.org/2001/XMLSchema-instance")) != null)
            {
                return null;
            }
            return new List<XElement>(root.Elements()).ToArray();
        }

        public void Dispose()
        {
            _indexWriter.Dispose();
        }
    }

    /// <summary>Runs requests inside the site's application domain.</summary>
    public class SiteRunner : MarshalByRefObject
    {
        public string Get(string page, string query)
        {
            StringWriter writer = new StringWriter();
            // The response is written into the StringWriter and returned as a string across the
            // domain boundary.
            HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, query, writer));
            return writer.ToString();
        }
    }
}
