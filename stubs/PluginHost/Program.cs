// Stand-in for the indexer's part in loading parser plug-ins (the indexer is not part of this
// repository): loads a plug-in assembly, picks the plug-in that claims each file's extension and
// prints the text it extracts and the analyzer the indexer would use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Standard;
using NortaRio.Plugin;

namespace PluginHost
{
    public static class Program
    {
        /// <summary>Usage: PluginHost.exe plugin.dll file...</summary>
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: PluginHost.exe <plugin.dll> <file>...");
                return 2;
            }
            List<IParserPlugin> plugins = new List<IParserPlugin>();
            foreach (Type type in Assembly.LoadFrom(args[0]).GetExportedTypes())
            {
                if (typeof(IParserPlugin).IsAssignableFrom(type) && !type.IsAbstract)
                {
                    plugins.Add((IParserPlugin)Activator.CreateInstance(type));
                }
            }
            for (int i = 1; i < args.Length; i++)
            {
                string extension = Path.GetExtension(args[i]).ToLowerInvariant();
                IParserPlugin plugin = plugins.Find(p => Array.IndexOf(p.Extensions, extension) >= 0);
                if (plugin == null)
                {
                    Console.WriteLine("{0}: no plug-in claims {1}", args[i], extension);
                    continue;
                }
                Analyzer analyzer = plugin.Analyzer ?? new StandardAnalyzer();
                Console.WriteLine("{0}: {1}, analyzer {2}", args[i], plugin.GetType().FullName, analyzer.GetType().FullName);
                Console.WriteLine(plugin.Extract(args[i]));
            }
            return 0;
        }
    }
}
