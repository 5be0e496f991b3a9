// Stand-in for AlphaFS: the members Portable calls, handed on to System.IO.
using System.IO;

namespace Alphaleonis.Win32.Filesystem
{
    public static class Directory
    {
        public static bool Exists(string path)
        {
            return System.IO.Directory.Exists(path);
        }

        /// <summary>
        /// Returns System.IO.DirectoryInfo here, unlike AlphaFS, whose CreateDirectory returns its
        /// own DirectoryInfo type.
        /// </summary>
        public static DirectoryInfo CreateDirectory(string path)
        {
            return System.IO.Directory.CreateDirectory(path);
        }

        /// <summary>
        /// ignoreReadOnly also removes read-only files.
        /// </summary>
        public static void Delete(string path, bool recursive, bool ignoreReadOnly)
        {
            if (ignoreReadOnly)
            {
                foreach (var file in System.IO.Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                {
                    System.IO.File.SetAttributes(file, FileAttributes.Normal);
                }
            }

            System.IO.Directory.Delete(path, recursive);
        }
    }

    public static class File
    {
        public static bool Exists(string path)
        {
            return System.IO.File.Exists(path);
        }

        public static void Copy(string source, string destination, bool overwrite)
        {
            System.IO.File.Copy(source, destination, overwrite);
        }

        public static void WriteAllBytes(string path, byte[] bytes)
        {
            System.IO.File.WriteAllBytes(path, bytes);
        }
    }
}
