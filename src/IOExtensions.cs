using System.IO;

namespace ZenveNix
{
    internal static class IOExtensions
    {
        /// <summary>
        /// If file is not readonly, do nothing
        /// if file exists and is readonly, this method remove the read-only attribute.
        /// The method returns the original attribute flags of the designated file.
        /// </summary>
        /// <param name="fileName">The designeted file</param>
        /// <returns>Original attribute flags</returns>
        public static FileAttributes? MakeFileWriteable(string fileName)
        {
            FileAttributes? fa = null;
            try
            {
                if (File.Exists(fileName))
                {
                    FileAttributes f = File.GetAttributes(fileName);
                    // The original flags are captured before any change, so the caller can later
                    // restore them with SetAttributes.
                    fa = f;
                    if ((f & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        // XOR clears the flag here only because the check above proved it is set;
                        // the other attribute bits are kept as they were.
                        f ^= FileAttributes.ReadOnly;
                        File.SetAttributes(fileName, f);
                    }
                }
            }
            catch
            {
                // do nothing;
            }
            // Null means the file was missing or reading its attributes failed; passing null to
            // SetAttributes makes it do nothing.
            return fa;
        }

        public static void SetAttributes(string fileName, FileAttributes? fa)
        {
            try
            {
                if (fa != null && File.Exists(fileName))
                {
                    FileAttributes tempFlag2 = (FileAttributes)fa;
                    FileAttributes tempFlag = File.GetAttributes(fileName);
                    // Skips the write when the current flags already match the saved ones.
                    if (tempFlag != tempFlag2)
                    {
                        File.SetAttributes(fileName, (FileAttributes)fa);
                    }
                }
            }
            catch
            {
                // do nothing;
            }
        }
    }
}
