/*
 * Static helpers for the search service: database lookups through LLBLGen adapters, an append-only
 * text log, and case-insensitive string replacement. GetFileInfo and GetShareList each get an
 * adapter from CreateAdapter, run one fetch inside a using block and return plain results.
 * LogToFile and ReplaceEx work only on their arguments and share no state.
 */
using System;
using System.Collections.Generic;
using MelneRel.Elvolix.DAL;
using MelneRel.Elvolix.DAL.DatabaseSpecific;
using System.Web;
using System.Security.Cryptography;
using System.IO;
using SD.LLBLGen.Pro.ORMSupportClasses;
using MelneRel.Elvolix.DAL.HelperClasses;
using MelneRel.Elvolix.DAL.EntityClasses;
using MelneRel.Elvolix.DAL.FactoryClasses;

	/// <summary>
	/// Provides common methods for handling files and creating adapter.
	/// </summary>
	public class FileUtils
	{
        public FileUtils()
		{
		}

        /// <summary>
        /// Retrieves file information (FileEntity) for given file path.
        /// </summary>
        /// <param name="filePath">File path</param>
        /// <param name="dbType">Database Type</param>
        /// <param name="connectionString">Connection String</param>
        /// <returns>File Entity</returns>
        public static FileEntity GetFileInfo(string filePath, string dbType, string connectionString)
        {
            FileEntity file = new FileEntity();
            using (IDataAccessAdapter adapter = FileUtils.CreateAdapter(dbType, connectionString))
            {
                // The prefetch path loads the file's tag entities in the same fetch, because
                // FileContainer joins file.Tags into a string.
                PrefetchPath2 path = new PrefetchPath2((int)EntityType.FileEntity);
                path.Add(FileEntity.PrefetchPathTags);

                // The path is matched through a unique constraint, so at most one row fills the
                // entity. When no row matches, the method returns null rather than an empty
                // entity.
                bool exists = adapter.FetchEntityUsingUniqueConstraint(file, new PredicateExpression(FileFields.Path == filePath), path);

                if (exists)
                {
                    return file;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets a list of categories paths (shared folders).
        /// </summary>
        /// <param name="dbType">Database type</param>
        /// <param name="connectionString">Connection String</param>
        /// <returns>List of shared categories paths</returns>
        public static List<string> GetShareList(string dbType, string connectionString)
        {
            List<string> shareList = new List<string>();

            
            EntityCollection categories = new EntityCollection(new CategoryEntityFactory());
            using (IDataAccessAdapter adapter = FileUtils.CreateAdapter(dbType, connectionString))
            {
                IRelationPredicateBucket filter = new RelationPredicateBucket();
                filter.PredicateExpression.Add(CategoryFields.Shared == true);
                // Only categories flagged Shared are fetched. The collection is already filled
                // when the adapter is disposed, so it is read after the using block.
                adapter.FetchEntityCollection(categories, filter);
            }
            
            foreach (CategoryEntity category in categories)
            {
                shareList.Add(category.Path);
            }

            return shareList;
        }

        /// <summary>
        /// Creates specific adapter for database type.
        /// </summary>
        public static IDataAccessAdapter CreateAdapter(string dbType, string connectionString)
        {
            IDataAccessAdapter adapter = null;

            // The type name is compared case-insensitively, so "SQL Server" selects the SQL Server
            // adapter. Any value other than the two cases returns null.
            switch (dbType.ToLower())
            {
                case "sql server":
                    // The false argument keeps the connection closed between calls.
                    // CatalogNameUsage.Clear drops catalog names, so the catalog in the connection
                    // string is used.
                    adapter = new DataAccessAdapter(connectionString, false, SD.LLBLGen.Pro.ORMSupportClasses.CatalogNameUsage.Clear, null);
                    break;
                case "access":
                    adapter = new MelneRel.Elvolix.DAL.Access.DatabaseSpecific.DataAccessAdapter(connectionString, false);
                    break;
            }

            return adapter;
        }

        /// <summary>
        /// Logs to file.
        /// </summary>
        /// <param name="filePath">File path</param>
        /// <param name="textToSave">Text to save</param>
        public static void LogToFile(string filePath, string textToSave)
        {
            FileStream stream = null;
            StreamWriter writer = null;
            // FileMode.Append creates a missing file and writes at its end. Any failure is
            // swallowed, so logging never interrupts the caller.
            try
            {
                stream = new FileStream(filePath, FileMode.Append, FileAccess.Write);
                writer = new StreamWriter(stream);
                writer.WriteLine(textToSave);
            }
            catch
            {
            }
            finally
            {
                // The writer is closed first so its buffered line is flushed into the stream.
                if (writer != null)
                {
                    writer.Close();
                }
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }

        
        /// <summary>
        /// Does a search and ignore case replace.
        /// </summary>
        /// <param name="original">Original</param>
        /// <param name="pattern">Pattern</param>
        /// <param name="replacement">Replacement</param>
        /// <returns>Replaced string</returns>
        public static string ReplaceEx(string original,
                   string pattern, string replacement)
        {
            int count;
            int position0;
            int position1 = count = position0 = 0;
            // Matching runs on upper-cased copies while characters are copied from original, so
            // unmatched text keeps its case.
            string upperString = original.ToUpper();
            string upperPattern = pattern.ToUpper();
            // The buffer allows for the most matches the original can hold, each one growing the
            // text by replacement.Length - pattern.Length; shorter replacements add nothing. For
            // "abcABC", pattern "b" and replacement "xy", inc is 6 * 1 = 6 and the buffer holds 12
            // chars.
            int inc = (original.Length / pattern.Length) *
                         (replacement.Length - pattern.Length);
            char[] chars = new char[original.Length + Math.Max(0, inc)];

            // Each pass copies the text from the end of the previous match up to the next match,
            // then the replacement. In the example, matches at 1 and 4 give "axycAxyC".
            while ((position1 = upperString.IndexOf(upperPattern,
                                              position0)) != -1)
            {
                for (int i = position0; i < position1; ++i)
                {
                    chars[count++] = original[i];
                }
                for (int i = 0; i < replacement.Length; ++i)
                {
                    chars[count++] = replacement[i];
                }
                position0 = position1 + pattern.Length;
            }

            // position0 stays 0 only when nothing matched, so the original string is returned as
            // it is.
            if (position0 == 0)
            {
                return original;
            }

            for (int i = position0; i < original.Length; ++i)
            {
                chars[count++] = original[i];
            }

            return new string(chars, 0, count);
        }
	}
