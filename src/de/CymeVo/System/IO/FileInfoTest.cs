/*
 * Inside this namespace, FileInfo resolves to the local class with a settable Name field, so
 * global:: is needed to reach System.IO.FileInfo.
 */
using System.IO;

namespace de.CymeVo.System.IO
{
    class FileInfoTest
    {
        public static void Run()
        {
            FileInfo fi = new FileInfo();
            fi.Name = @"c:\test.txt";

            global::System.IO.FileInfo fi2 = new global::System.IO.FileInfo(@"c:\zzz.txt");

        }
    }

    class FileInfo
    {
        public string Name;
    }
}
