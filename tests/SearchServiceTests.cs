/*
 * Drives the SearchResults web method end to end through one hosted site. The Site fixture indexes
 * six files containing "apple" and records two of them in the database. Each test sends a query
 * and checks the returned elements by their local name, so the response's XML namespace does not
 * matter. Every test shares one index, so a test that changes it must restore it.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Elvolix.Tests
{
    /// <summary>SearchResults over HTTP GET, through the site's Global.asax, on one index and database.</summary>
    public class SearchServiceTests : IClassFixture<SearchServiceTests.Site>
    {
        /// <summary>
        /// Built once and shared by every test in the class, so the index and database hold exactly
        /// these entries throughout.
        /// </summary>
        public class Site : SearchSite
        {
            public Guid AlphaId;

            public Site()
            {
                Database.AddCategory(Path.Combine(Root, "shared"), true);
                AddIndexedFile("shared/docs", "alpha.txt", "apple banana", new DateTime(2011, 5, 6, 10, 0, 0), 1000);
                // The path joins folder and name with a backslash, which is the same form the
                // service logs for a missing file, so the row lines up with the indexed document.
                AlphaId = Database.AddFile(Path.Combine(Root, "shared/docs") + "\\alpha.txt", "about alpha", "red", "blue");
                AddIndexedFile("shared/docs", "beta.txt", "apple cherry", new DateTime(2012, 1, 1, 10, 0, 0), 10000);
                Database.AddFile(Path.Combine(Root, "shared/docs") + "\\beta.txt", string.Empty, "green");
                AddIndexedFile("shared/docs", "~$gamma.txt", "apple", DateTime.Now, 10);
                AddIndexedFile("shared/docs", "gone.txt", "apple", DateTime.Now, 10, false);
                AddIndexedFile("private", "delta.txt", "apple", DateTime.Now, 10);
                AddIndexedFile("shared2", "epsilon.txt", "apple", DateTime.Now, 10);
            }
        }

        private readonly Site _site;

        public SearchServiceTests(Site site)
        {
            _site = site;
        }

        private static string[] Names(XElement[] results)
        {
            // Sorted so comparisons ignore the order the hits come back in.
            return results.Select(r => Value(r, "Name")).OrderBy(n => n).ToArray();
        }

        private static string Value(XElement result, string name)
        {
            // Single throws when the element is missing or repeated, which fails the test instead
            // of yielding a default.
            return result.Elements().Single(e => e.Name.LocalName == name).Value;
        }

        [Fact]
        public void TermsFindTheMatchingFileWithItsDetails()
        {
            XElement result = Assert.Single(_site.Search("banana"));

            Assert.Equal("alpha.txt", Value(result, "Name"));
            // Size and date come from the index (1000, 10:00), not from the database row, which
            // holds 42 and 07:08:09.
            Assert.Equal("1000", Value(result, "Size"));
            Assert.Equal(new DateTime(2011, 5, 6, 10, 0, 0), DateTime.Parse(Value(result, "DateModified")));
            Assert.Equal("http://host/shared/docs", Value(result, "WebPath"));
            Assert.Equal("about alpha", Value(result, "Description"));
            Assert.Equal("hash-about alpha", Value(result, "Hash"));
            Assert.Equal(_site.AlphaId, new Guid(Value(result, "FileId")));
            Assert.Equal("http://source/about alpha", Value(result, "SourceUrl"));
            Assert.Equal(new[] { "blue", "red" }, Value(result, "Tags").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).OrderBy(t => t));
            // The expected text has a space after beta's single tag, which is why the alpha check
            // above splits and sorts rather than comparing the raw string.
            Assert.Equal("green ", Value(Assert.Single(_site.Search("cherry")), "Tags"));
        }

        [Fact]
        public void DateAndSizeFiltersDropTheHitsOutsideThem()
        {
            Assert.Equal(new[] { "alpha.txt" }, Names(_site.Search("apple", "<", "2011-12-31")));
            Assert.Equal(new[] { "beta.txt" }, Names(_site.Search("apple", "=", "2012-01-01")));
            Assert.Equal(new[] { "beta.txt" }, Names(_site.Search("apple", ">", "2011-12-31")));
            // In the index alpha is 1000 and beta 10000, so a sizeValue of 5 falling between them
            // shows the value is not counted in bytes.
            Assert.Equal(new[] { "alpha.txt" }, Names(_site.Search("apple", sizeCriteria: "<", sizeValue: "5")));
            Assert.Equal(new[] { "beta.txt" }, Names(_site.Search("apple", sizeCriteria: ">", sizeValue: "5")));
        }

        [Fact]
        public void MissingTildeAndUnsharedFilesAreLeftOutEvenBesideAShare()
        {
            // All six documents match. Gamma has a ~$ name, gone is not on disk, and delta's
            // folder is no category. Epsilon's shared2 begins with the shared path's text yet is
            // not under it.
            Assert.Equal(new[] { "alpha.txt", "beta.txt" }, Names(_site.Search("apple")));
        }

        [Fact]
        public void MaxNoOfHitsBoundsTheResults()
        {
            Assert.Single(_site.Search("banana cherry", maxNoOfHits: 1));
            Assert.Equal(2, _site.Search("banana cherry", maxNoOfHits: 2).Length);
        }

        [Fact]
        public void BlankQueryMissingIndexOrNoMatchGivesNull()
        {
            Assert.Null(_site.Search(" "));
            Assert.Null(_site.Search("zebra"));
            // Moving the folder hides the index; the finally block moves it back for the tests
            // that share it.
            Directory.Move(_site.IndexPath, _site.IndexPath + ".moved");
            try
            {
                Assert.Null(_site.Search("apple"));
            }
            finally
            {
                Directory.Move(_site.IndexPath + ".moved", _site.IndexPath);
            }
        }

        [Fact]
        public void AnInvalidQueryLeavesTheIndexClosed()
        {
            Assert.ThrowsAny<Exception>(() => _site.Search("apple AND"));

            // The Linux maps file lists files mapped into the process, so the index path being
            // absent shows nothing of the index stays mapped after the failed search.
            Assert.DoesNotContain(_site.IndexPath, File.ReadAllText("/proc/self/maps"));
        }

        [Fact]
        public void DebugLogsTheSearchAndTheSkippedPaths()
        {
            _site.Search("apple");

            string log = File.ReadAllText(Path.Combine(_site.Root, "ServerLog.txt"));
            // Six is the raw index count before the service drops missing, tilde and unshared
            // files.
            Assert.Contains("Search for term body:apple returned 6 hit(s).", log);
            Assert.Contains("File does not exists: " + Path.Combine(_site.Root, "shared/docs") + "\\gone.txt", log);
            Assert.Contains("Path is not shared: " + Path.Combine(_site.Root, "private"), log);
        }
    }
}
