/*
 * Exposes one web method that runs a Lucene query against an index and returns the matching files
 * as FileContainer objects. Request settings come from Context.Items: physical path, database
 * type, connection string, index path and user id. Each ranked hit is read from its Lucene
 * document and filtered by date, size, existence on disk, name prefix and shared-category path.
 * The hits that remain become containers whose database fields are loaded as they are built. A
 * blank query, an index that cannot be opened and an empty result all return null rather than an
 * array.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.IO;
using Lucene.Net.Search;
using Lucene.Net.QueryParsers;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Documents;
using System.Configuration;
using System.Configuration.Assemblies;
using System.Collections.Generic;

/// <summary>
/// Handles searches through elvolix indexes
/// </summary>
[WebService(Namespace = "http://vendor.example/Elvolix/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class SearchService : System.Web.Services.WebService {

    public SearchService () {
    }

    /// <summary>
    /// Searches indexes for given search query.
    /// </summary>
    /// <param name="address">User agent address</param>
    /// <param name="queryTerm">Query term</param>
    /// <param name="dateCriteria">Date criteria</param>
    /// <param name="dateValue">Date Value</param>
    /// <param name="sizeCriteria">Size Criteria</param>
    /// <param name="sizeValue">Size Value</param>
    /// <param name="maxNoOfHits">Max number of hits</param>
    /// <returns>Array of FileContainers that contain file information</returns>
    [WebMethod]
	public FileContainer[] SearchResults(string address, string queryTerm, string dateCriteria, DateTime dateValue, string sizeCriteria, string sizeValue, int maxNoOfHits)
    {
        string logPath = Context.Items["physicalPath"].ToString() + "\\ServerLog.txt";

        string debug = "false";
        bool isDebug = false;
        // Any failure reading the Debug app setting, such as a missing key, leaves debug at
        // "false", so logging is off by default.
        try
        {
            System.Configuration.Configuration webConfig = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration(Context.Request.ApplicationPath);
            debug = webConfig.AppSettings.Settings["Debug"].Value.ToLower();
        }
        catch
        {
        }
        if (debug == "true")
        {
            isDebug = true;
        }

        List<string> sharedList = FileUtils.GetShareList(Context.Items["dbType"].ToString(), Context.Items["connectionString"].ToString());
        List<FileContainer> matches = new List<FileContainer>();

        // Larger requests are capped at 100. Smaller values, including zero or negative ones, are
        // used as given.
        if (maxNoOfHits > 100)
        {
            maxNoOfHits = 100;
        }

        IndexSearcher searcher = null;
        
        if(queryTerm.Trim(' ') == string.Empty)
        {
            return null;
        }
        try
        {
            searcher = new IndexSearcher(Context.Items["indexPath"].ToString());
        }
        catch
        {
            return null;
        }

        try
        {
            // The static parser searches the "body" field by default and tokenizes the query with
            // StandardAnalyzer.
            Lucene.Net.Search.Query luceneQuery = QueryParser.Parse(queryTerm, "body", new StandardAnalyzer());
            Hits hits = searcher.Search(luceneQuery);

            if (isDebug)
            {
                FileUtils.LogToFile(logPath, string.Format("Search for term {0} returned {1} hit(s).", luceneQuery, hits.Length()));
            }

            // i counts ranked hits, not accepted results, so hits rejected below still use up the
            // limit. With maxNoOfHits 10, only the first ten hits are examined, even if all of
            // them are skipped.
            for (int i = 0; i < hits.Length(); i++)
            {
                // limit results to max number of hits
                if (i >= maxNoOfHits)
                {
                    break;
                }

                Lucene.Net.Documents.Document doc = hits.Doc(i);
                string name = doc.Get("name");
                if(isDebug)
                {
                    FileUtils.LogToFile(logPath, name);
                }
                string parent = doc.Get("directparent");
                DateTime dateModified = DateField.StringToDate(doc.Get("modified"));
                long length = Convert.ToInt64(doc.Get("length"));
            
                // skip hits filtered out by date or size
                if (dateCriteria != string.Empty &&
                    ((dateCriteria == "<" && dateModified > dateValue) ||
                     (dateCriteria == "=" && dateModified.ToShortDateString() != dateValue.ToShortDateString()) ||
                     (dateCriteria == ">" && dateModified < dateValue)))
                {
                    // Reached when a hit fails its date criterion. "<" rejects files modified
                    // after dateValue, ">" rejects earlier ones and "=" rejects any other calendar
                    // day; other criteria filter nothing.
                    continue;
                }

                if (sizeCriteria != string.Empty)
                {
                    long filterSize = 0;
                    try
                    {
                        // sizeValue is in kilobytes, so "5" gives 5120 bytes. Unparseable text
                        // leaves filterSize at 0, so "<" rejects every non-empty file and ">"
                        // keeps all of them. Criteria other than "<" and ">" keep every hit.
                        filterSize = Convert.ToInt32(sizeValue.Trim()) * 1024;
                    }
                    catch
                    {
                    }

                    if ((sizeCriteria == "<" && length > filterSize) || (sizeCriteria == ">" && length < filterSize))
                    {
                        continue;
                    }
                }

                // check if path is within our share list (if so, add to results)
                // Index entries can outlive their files, so each hit is checked on disk.
                if (File.Exists(parent + "\\" + name) == false)
                {
                    if(isDebug)
                    {
                        FileUtils.LogToFile(logPath, "File does not exists: " + parent + "\\" + name);
                    }
                    continue;
                }

                if (name.StartsWith("~$"))
                    continue;

                if(!IsSharedPath(sharedList, parent))
                {
                    if (isDebug)
                    {
                        FileUtils.LogToFile(logPath, "Path is not shared: " + parent);
                    }
                    continue;
                }

                // The physical path is removed case-insensitively and backslashes become slashes.
                // With parent C:\Site\docs\a and physical path C:\Site\ this gives "docs/a", so
                // the web path is address + "/docs/a".
                string extendedPath = FileUtils.ReplaceEx(parent, Context.Items["physicalPath"].ToString().ToLower(), string.Empty).Replace("\\", "/");

                FileContainer container = new FileContainer(parent + "\\" + name, Context.Items["dbType"].ToString(), Context.Items["connectionString"].ToString());

                container.WebPath = address + "/" + extendedPath;
                container.DateModified = dateModified;
                container.Name = name;
                container.Size = length;
                container.UserId = Context.Items["userId"].ToString();
                // Reading Description runs one database fetch that also fills the hash, id, tags
                // and source URL, so the container leaves this method populated.
                string description = container.Description;  // Pre fetch description
                matches.Add(container);
            }
        }
        finally
        {
            // searcher cannot be null here, because a failed open has already returned. The index
            // is closed even when parsing or reading a hit throws.
            searcher.Close();
        }

        if (matches.Count == 0)
        {
            return null;
        }
        FileContainer[] resultsArray = new FileContainer[matches.Count];
        int index = 0;
        foreach (FileContainer fc in matches)
        {
            resultsArray[index] = fc;
            index++;
        }

        return resultsArray;
    }

    /// <summary>
    /// Checks a path against the shared category paths, ignoring case and trailing slashes. A path
    /// matches when it equals a share or lies beneath it. For share D:\Docs\ the path d:\docs\sub
    /// matches but d:\docsold does not, because a separator must follow the share.
    /// </summary>
    private bool IsSharedPath(List<string> shareList, string path)
    {
        string normalizedPath = path.TrimEnd('\\', '/').ToLower();
        foreach (string share in shareList)
        {
            if (share == null)
            {
                continue;
            }
            string normalizedShare = share.TrimEnd('\\', '/').ToLower();
            if (normalizedPath == normalizedShare ||
                normalizedPath.StartsWith(normalizedShare + "\\") ||
                normalizedPath.StartsWith(normalizedShare + "/"))
            {
                return true;
            }
        }
        return false;
    }
}
