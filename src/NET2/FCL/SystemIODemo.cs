/*
 * Demonstrates GZipStream. The constructor compresses a fixed file from a relative data folder
 * into a .gz file, and GZipCompressDecompress round-trips a given file through memory and checks
 * the result. The round trip reads the whole file into a buffer and compresses it into a
 * MemoryStream that stays open. It then rewinds that stream, decompresses it with
 * ReadAllBytesFromStream and compares lengths and bytes with CompareData. The listed I/O and
 * argument exceptions are caught and reported on the console.
 */
using System;

using System.IO;
using System.IO.Compression;
using de.ZentaVia.DemoViewer;

//---------------------------------------------
//DEMO-Klasse: Datei GZIP Komprimierung
//---------------------------------------------
//WICHTIG: WINDOWS ERWARTET .gz !
//---------------------------------------------

namespace NET2.FCL
{
    [DemoAttribute]
	public class SystemIODemo
	{
		public SystemIODemo()
		{
			//Datei in den Stream...
			FileStream fs = new FileStream(@"..\..\_daten\test.doc",FileMode.Open,FileAccess.Read,FileShare.Read);
         
			//und Daten einlesen:
			byte[] buffer = new byte[(int)fs.Length];
			fs.Read(buffer,0,buffer.Length);
			fs.Close();

			//komprimit...
			FileStream fs_compress = new FileStream(@"..\..\_daten\test.gz",FileMode.Create,FileAccess.Write,FileShare.Read);

			GZipStream comp = new GZipStream(fs_compress,CompressionMode.Compress);

			//Ausgabe in die gezippte Datei.
			comp.Write(buffer,0,buffer.Length);
			// Closing the GZipStream flushes the final compressed block and trailer and also
			// closes the underlying file stream, since leaveOpen was not set.
			comp.Close();

			Console.WriteLine("Datei komprimiert!");

		}

		public void GZipCompressDecompress(String filename)
		{
			int nRead;
			byte[]  origBytes;   // A buffer to read the file into.
			byte[]  readBytes;   // A buffer to read the compressed bytes into.
			FileStream InFile;
			MemoryStream outStream;
			GZipStream Compress;

			Console.WriteLine("Test compression and decompression on file {0}", filename);
			try
			{
				// Open the file and read it into the buffer.
				InFile = new FileStream(filename, FileMode.Open, FileAccess.Read,FileShare.Read);
				origBytes = new byte[InFile.Length];
           
				nRead = InFile.Read(origBytes, 0, origBytes.Length);
				// A short read is treated as failure rather than retried, so the comparison later
				// never runs on a partial buffer.
				if (nRead != origBytes.Length)
				{
					InFile.Close();
					Console.WriteLine("Test Failed: Unable to read data from file");
					return;
				}
				InFile.Close();


				// Compress the buffer to the memory stream
				outStream = new MemoryStream();
				// leaveOpen is true, so closing the compressor writes the gzip trailer without
				// closing outStream, whose length and contents are still needed for the size
				// report and decompression.
				Compress = new GZipStream(outStream, CompressionMode.Compress, true);
				Console.WriteLine("Compression");
				Compress.Write(origBytes, 0, origBytes.Length);
				Compress.Close();
				Console.WriteLine("Original size: {0}, Compressed size: {1}", origBytes.Length, outStream.Length);


				// Decompress the memory stream into the buffer
				outStream.Position = 0;
				// The stream was rewound to 0 first; otherwise decompression would start at the
				// end and read nothing.
				GZipStream Uncompress = new GZipStream(outStream, CompressionMode.Decompress);
				Console.WriteLine("Decompression");
				// The spare 100 bytes give room for the last fixed-size read in
				// ReadAllBytesFromStream; for example, a 250-byte original reads 100, 100, 50,
				// then 0, and the final request at offset 250 still ends within 350.
				readBytes = new byte[origBytes.Length + 100];
				int total = this.ReadAllBytesFromStream(Uncompress, readBytes);

				Console.WriteLine("Decompressed {0} bytes", total);
				if (!this.CompareData(origBytes, origBytes.Length, readBytes, total))
				{
					Console.WriteLine("Error. The two buffers did not compare.");
				}
				Uncompress.Close();

			}
			catch(InvalidDataException)
			{
				Console.WriteLine("Error: The file being read contains invalid data.");
			}
			catch(FileNotFoundException)
			{
				Console.WriteLine("Error:The file specified was not found.");
			}
			catch(ArgumentException)
			{
				Console.WriteLine("Error: path is a zero-length string, contains only white space, or contains one or more invalid characters");
			}
			catch(PathTooLongException)
			{
				Console.WriteLine("Error: The specified path, file name, or both exceed the system-defined maximum length. For example, on Windows-based platforms, paths must be less than 248 characters, and file names must be less than 260 characters.");
			}
			catch(DirectoryNotFoundException)
			{
				Console.WriteLine("Error: The specified path is invalid, such as being on an unmapped drive.");
			}
			catch(IOException)
			{
				Console.WriteLine("Error: An I/O error occurred while opening the file.");
			}
			catch(UnauthorizedAccessException)
			{
				Console.WriteLine("Error: path specified a file that is read-only, the path is a directory, or caller does not have the required permissions.");
			}
			catch(IndexOutOfRangeException)
			{
				Console.WriteLine("Error: You must provide parameters for MyGZIP.");
			}
		}

		public int ReadAllBytesFromStream(Stream stream, byte[] buffer)
		{
			// Use this method to read bytes from a stream. 
			int offset = 0; 
			int total = 0;
			while (true)
			{
				// Always asks for 100 bytes at the running offset and stops when Read returns 0,
				// the end-of-stream signal; offset and total advance together.
				int bytesRead = stream.Read(buffer, offset, 100);
				if (bytesRead == 0)
				{
					break;
				}
				offset += bytesRead;
				total += bytesRead;
			}
			return total;
		}

		public bool CompareData(byte[] buf1, int len1, byte[] buf2, int len2)
		{
			// Lengths are checked first so the byte loop runs over one common length.
			if (len1 != len2)
			{
				Console.WriteLine("Number of bytes in two buffer are different {0}:{1}", len1, len2);
				return false;
			}
			for (int i = 0; i < len1; i++)
			{
				if (buf1[i] != buf2[i])
				{
					Console.WriteLine("byte {0} is different {1}|{2}", i, buf1[i], buf2[i]);
					return false;
				}
			}
			Console.WriteLine("All bytes compare.");
			return true;
		}
	}
}
