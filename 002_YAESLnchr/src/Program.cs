/*
 * Looks up the file named by the first argument under C:\Windows\System32, prints its file
 * version, and exits with 0 only when that version equals the second argument, otherwise 1.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace YAESLnchr
{
    class Program
    {
        static int Main(string[] args)
        {
            string FilePath;
            string VersionStr;
            // With fewer than two arguments, the program returns 1 without printing anything.
            if (2 <= args.Length) {
                FilePath = @"C:\Windows\System32\";
                FilePath += args[0];
                VersionStr = args[1];
            }
            else {
                return 1;
            }
            if (File.Exists(FilePath)) {
                FileVersionInfo FileVerInfo = FileVersionInfo.GetVersionInfo(FilePath);
                Console.WriteLine("{0}: {1}", Path.GetFileName(FilePath), FileVerInfo.FileVersion);
                // This is exact string equality, so any difference in formatting or spacing counts
                // as a mismatch, as does a null version.
                if (FileVerInfo.FileVersion != VersionStr) {
                    return 1;
                }
            }
            else {
                Console.WriteLine("{0}: Fail", Path.GetFileName(FilePath));
                return 1;
            }
            return 0;
        }
    }
}
