/*
 * Reads profiler query records from the files that ProfilingData.GetProfilerEntries lists and
 * yields them one at a time, in that order. The first file is read on the calling thread. Each
 * later file goes to a thread-pool work item through a NextQI holder, so the next file is
 * deserialized while the caller handles the current record. The iterator and the pool thread share
 * only that holder, and the iterator polls its Processed flag before reading the result. A file
 * that cannot be read yields null in its place and does not stop the sequence.
 */
namespace ZenveNix
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Threading;
    using System.Xml.Serialization;

    internal class QueryInfoReader
    {
        /// <summary>
        /// Keeps at most two reads in flight. For files A, B and C: A is read directly; B is queued
        /// and A is yielded; C is queued while the loop waits for B, then yields B; after the loop,
        /// the tail waits for C. With no files, nothing is yielded.
        /// </summary>
        public static IEnumerable<QueryInformation> GetProfilerData(string path)
        {
            string inputfilename = null;
            NextQI nextQueryInfo = null;
            QueryInformation previousQueryInfo = null;
            bool first = true;

            foreach (var file in ProfilingData.GetProfilerEntries(path))
            {
                inputfilename = file;

                if (first) // this is the first entry
                {
                    first = false;
                    previousQueryInfo = ReadQueryInformation(inputfilename);
                }
                else if (nextQueryInfo == null) // we have something to yield, null for a failed read
                {
                    nextQueryInfo = new NextQI() { FileName = inputfilename };
                    ThreadPool.QueueUserWorkItem(AsyncDeserialize, nextQueryInfo);

                    yield return previousQueryInfo;
                    previousQueryInfo = null;
                }
                else if (previousQueryInfo == null && nextQueryInfo != null) // queue the next read, then wait for the pending one
                {
                    var queuedQueryInfo = new NextQI()
                    {
                        FileName = inputfilename
                    };

                    ThreadPool.QueueUserWorkItem(AsyncDeserialize, queuedQueryInfo);

                    int tries = 0;
                    while (!nextQueryInfo.Processed)
                    {
                        if (tries % 2 == 0)
                            Thread.Sleep(1);
                        else
                            Thread.Sleep(0);
                        tries++;
                    }

                    if (nextQueryInfo.Processed)
                    {
                        previousQueryInfo = nextQueryInfo.QueryInfo;
                        nextQueryInfo = queuedQueryInfo;
                        yield return previousQueryInfo;

                        previousQueryInfo = null;
                    }
                }
            }

            // Exactly one file was seen, so its synchronous result has not been yielded yet.
            if (!first && nextQueryInfo == null)
                yield return previousQueryInfo;
            // The loop never waits for the last queued read, so it is awaited and yielded here.
            if (nextQueryInfo != null)
            {
                while (!nextQueryInfo.Processed)
                    Thread.Sleep(0);
                if (nextQueryInfo.Processed)
                    yield return nextQueryInfo.QueryInfo;
            }
        }

        /// <summary>
        /// Processed is set after QueryInfo or Error, even when the read throws, so a failing read
        /// still releases the polling loops in GetProfilerData.
        /// </summary>
        internal static void AsyncDeserialize(object stateInfo)
        {
            NextQI nextQueryInfo = (NextQI)stateInfo;

            try
            {
                nextQueryInfo.QueryInfo = ReadQueryInformation(nextQueryInfo.FileName);
            }
            catch (Exception ex)
            {
                nextQueryInfo.Error = ex.Message;
            }
            nextQueryInfo.Processed = true;
        }

        /// <summary>
        /// Tries the file first as gzip-compressed XML. If the decompressor rejects it, the stream
        /// is rewound and read as plain XML. Any other failure in either attempt returns null. On
        /// success, the record's FileName is set to the path it came from.
        /// </summary>
        public static QueryInformation ReadQueryInformation(string fileName)
        {
            FileStream reader = null;
            Stream s = null;

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(QueryInformation), "http://www.garbelio.com/dbmltools/L2SProfiler/");
                reader = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                QueryInformation retval = null;
                try
                {
                    s = new GZipStream(reader, CompressionMode.Decompress);
                    retval = (QueryInformation)serializer.Deserialize(s);
                }
                // Data that is not gzip'd is reported as InvalidDataException, or under Mono as IOException.
                catch (Exception notGzip) when (notGzip is InvalidDataException || notGzip is IOException)
                {
                    reader.Position = 0;
                    retval = (QueryInformation)serializer.Deserialize(reader);
                }
                retval.FileName = fileName;

                return retval;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
                if (s != null && !object.ReferenceEquals(s, reader))
                {
                    s.Close();
                    s = null;
                }
            }
        }
    }

    /// <summary>
    /// Holds one file's hand-off between GetProfilerData and AsyncDeserialize. The iterator fills
    /// FileName; the pool thread fills QueryInfo or Error and then sets Processed.
    /// </summary>
    internal class NextQI
    {
        public string FileName { get; set; }
        public string Error { get; set; }
        public bool Processed { get; set; }
        public QueryInformation QueryInfo { get; set; }
    }
}
