/*
 * Lazily lists the full paths of every ".l2sprofiler" file under a folder and all of its
 * subfolders. A missing root folder yields an empty sequence.
 */
using System.IO;
using System.Collections.Generic;

namespace ZenveNix
{
    class ProfilingData
    {
        public static IEnumerable<string> GetProfilerEntries(string path)
        {
            if (!Directory.Exists(path))
                yield break;

            foreach (var file in GetFiles(path))
            {
                yield return file;
            }
        }

        private static IEnumerable<string> GetFiles(string path)
        {
            DirectoryInfo di = new DirectoryInfo(path);

            // Each folder's own matching files come out before any file from its subfolders, so
            // the walk is depth-first.
            foreach (var item in di.GetFiles("*.l2sprofiler"))
                yield return item.FullName;

            
            // Recursion goes down one level per call, and nothing is read until the caller
            // iterates.
            foreach (var item in di.GetDirectories())
            {
                foreach (var subitem in GetFiles(item.FullName))
                {
                    yield return subitem;
                }

            }


        }
    }
}
