// Namespace auf Anwendungsebene (optional)
using System;

namespace NET2.SpracheCSharp.GlobalDemo.System.IO
{
    // Eigene Klasse mit Namen+Eigenschaft Namen 
    class FileInfo
    {
        /// <summary>
        /// Inside this namespace this class hides System.IO.FileInfo; only global:: reaches the
        /// framework type.
        /// </summary>
        public String Name;
    }

    class FileInfoTest
    {
        /// <summary>
        /// Nothing is read from disk; creating a System.IO.FileInfo does not require the file to
        /// exist.
        /// </summary>
        public static void Run()
        {
            // OO-Typen:
            // Verwenden des FileInfo-Typs aus dem aktuellen Namesnraum (als Referenztyp!):        
            FileInfo fi = new FileInfo();

            // Zugriff auf die Instanzeigenschaft
            fi.Name = @"c:\test.txt";

            // Instanzieren eines Objekts vom Typ FileInfo, welcher im
            // .NET-Framework im Namespace System.IO implementiert wurde.
            // Global steht dieses Typ nur dann zur Verfügung, wenn der Namespace
            // importiert wird (Using System.IO).
            // Bei Namenskonflikten kann man den Namespace mit angeben (siehe Beispiel):
            global::System.IO.FileInfo fiGlobal = new global::System.IO.FileInfo(@"c:\zzz.txt");
        }
    }
}
