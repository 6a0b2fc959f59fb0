/*
 * Builds the log folders the tests read. Entry makes a QueryInformation from the given SQL, reads
 * and table name, with a fixed parameter, context, timings and stack trace; Write serializes it
 * under the profiler's XML namespace, optionally through gzip; Folder puts three such entries and
 * one broken file into a fresh temporary folder. DetailsTests, FilterTests, LoadTests and
 * SortTests assert on the values fixed here, so changing one means changing their expectations.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Xml;
using System.Xml.Serialization;

namespace ZenveNix.Tests
{
    /// <summary>
    /// Writes profiler log entries as the profiler does: QueryInformation serialized to XML, plain or gzip'd.
    /// </summary>
    internal static class LogFiles
    {
        /// <summary>
        /// The first two frames are the profiler's and the last two the application's; DetailsTests
        /// expects the trace to split between them.
        /// </summary>
        internal const string StackTraceText =
            "   at Garbelio.LinqToSQL.Profiler.ProfiledCommand.ExecuteReader()\r\n" +
            "   at Garbelio.LinqToSQL.Profiler.ProfiledConnection.Execute()\r\n" +
            "   at App.Foo.Bar() in c:\\src\\Foo.cs:line 12\r\n" +
            "   at App.Program.Main()";

        internal static QueryInformation Entry(string sql, long? reads, string tableName)
        {
            // One XmlDocument serves as the factory for every CDATA section; the sections are
            // never added to it.
            var doc = new XmlDocument();
            // A null reads value still logs a table read of 0 while TotalReads stays null;
            // SortTests uses that null to check where empty values sort.
            return new QueryInformation()
            {
                EntryID = Guid.NewGuid(),
                Version = 1.1m,
                SQLQuery = doc.CreateCDataSection(sql),
                QueryParams = new List<XmlCDataSection>() { doc.CreateCDataSection("-- @p0: Input Int (Size = 0; Prec = 0; Scale = 0) [42]") },
                QueryContext = new QueryContext() { StartDateTime = new DateTime(2026, 12, 1, 10, 0, 0), EndDateTime = new DateTime(2026, 12, 1, 10, 0, 1), TotalRoundtripTime = 20, MachineName = "WS01", DomainName = "CORP", UserName = "jane", Provider = "SqlClient", DBServerVersion = "15.0", SessionID = 55 },
                TableReads = new List<TableRead>() { new TableRead() { TableName = tableName, ScanCount = 1, LogicalReads = reads ?? 0 } },
                TotalReads = reads,
                TotalLOBReads = 0,
                CompileTime = 3,
                ExecutionTime = 40,
                StackTrace = doc.CreateCDataSection(StackTraceText),
                ExecutionPlanMode = ExecutionPlanMode.Actual
            };
        }

        internal static string Write(string fileName, QueryInformation qi, bool gzip)
        {
            // Creating the directory first lets Folder write into a subfolder such as sub.
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            using (Stream file = File.Create(fileName))
            using (Stream s = gzip ? new GZipStream(file, CompressionMode.Compress) : file)
            {
                // Disposing the gzip stream before the file, as the nested usings do, writes out
                // the compressed data before the file closes.
                new XmlSerializer(typeof(QueryInformation), "http://www.garbelio.com/dbmltools/L2SProfiler/").Serialize(s, qi);
            }
            return fileName;
        }

        /// <summary>
        /// A fresh folder with three entries (gzip'd, plain, and plain in a subfolder) and one broken file.
        /// </summary>
        internal static string Folder()
        {
            // A new GUID folder per call keeps tests from seeing each other's files; the folders
            // are not removed afterwards.
            string folder = Path.Combine(Path.GetTempPath(), "zenvenix-tests", Guid.NewGuid().ToString("N"));
            Write(Path.Combine(folder, "a.l2sprofiler"), Entry("SELECT [t0].[Id] FROM [dbo].[Orders] AS [t0] WHERE [t0].[Id] = @p0", 15000, "Orders"), true);
            Write(Path.Combine(folder, "b.l2sprofiler"), Entry("SELECT [t0].[Name] FROM [dbo].[Customers] AS [t0]", 50, "Customers"), false);
            Write(Path.Combine(folder, "sub", "c.l2sprofiler"), Entry("SELECT COUNT(*) FROM [dbo].[Orders] AS [t0]", 700, "Orders"), false);
            // The unclosed tag makes this file fail to parse, giving the one failed entry that
            // LoadTests counts.
            File.WriteAllText(Path.Combine(folder, "broken.l2sprofiler"), "<QueryInformation");
            return folder;
        }
    }
}
