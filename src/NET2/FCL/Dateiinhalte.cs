/*
 * Writes and reads back a text log and a binary file under paths relative to the working
 * directory, each through a FileStream wrapped in a writer or reader.
 */
using System;
using System.IO;
using de.ZentaVia.DemoViewer;

namespace NET2.FCL
{
  [Demo]
  public class Dateiinhalte
  {
    public void Textdatei_Schreiben()
    {
      string proto = @"..\..\_daten\dateisystem\protokolldatei.txt";

      FileStream textdat = 
        new FileStream(proto, FileMode.OpenOrCreate, FileAccess.Write);
      
      StreamWriter writer = new StreamWriter(textdat);
      // OpenOrCreate alone would overwrite from the start; seeking to the end turns each call into
      // an append of three lines.
      writer.BaseStream.Seek(0, SeekOrigin.End);

      writer.WriteLine("Start des Programms: " + 
	      DateTime.Now.ToString());
      writer.Write("Datenblock: ");
      // Writes the 26 lowercase letters a to z by offsetting from 'a'.
      for(int i = 0; i < 26; i++)
        writer.Write((char)('a' + i));
      writer.WriteLine();
      writer.WriteLine("Ende des Programms: " + 
	     DateTime.Now.ToString());

      writer.Close();
      textdat.Close();
    }

    public void Textdatei_Lesen()
    {
      string proto = @"..\..\_daten\dateisystem\protokolldatei.txt";

      FileStream textdat = 
        new FileStream(
	          proto, FileMode.OpenOrCreate, FileAccess.ReadWrite);

      StreamReader reader = new StreamReader(textdat);
      reader.BaseStream.Seek(0, SeekOrigin.Begin);

      // Peek returns -1 once the stream is exhausted, so the loop ends after the last line, and a
      // freshly created empty file prints nothing.
      while (reader.Peek() > -1)
        Demo.Print(reader.ReadLine());
        
      reader.Close();
      textdat.Close();
    }

    public void BinaerDatei_Schreiben()
    {
      string prodat = @"..\..\_daten\dateisystem\daten.bin";

      FileStream fs = 
         new FileStream(prodat, FileMode.OpenOrCreate, FileAccess.Write);
      
      BinaryWriter writer = new BinaryWriter(fs);
      
      writer.BaseStream.Seek(0, SeekOrigin.End);
      // Writes the Int32 values 1 to 255 at four bytes each, so every call appends 1020 bytes.
      for(int i = 0; i < 255; i++)
        writer.Write(i + 1);
      
      writer.Close();
      fs.Close();
      
      Demo.Print("Daten in Protokoll geschrieben!");
    }

    public void BinaerDatei_Lesen()
    {
      string prodat = @"..\..\_daten\dateisystem\daten.bin";

      FileStream teststream = 
        new FileStream(prodat, FileMode.OpenOrCreate, FileAccess.ReadWrite);

      BinaryReader reader = new BinaryReader(teststream);
      reader.BaseStream.Seek(0, SeekOrigin.Begin);

      string sBit = string.Empty;
      // Reads single bytes, so each stored Int32 appears as four values. The first number written
      // shows as 1,0,0,0 because BinaryWriter stores integers little-endian.
      while (reader.BaseStream.Position < reader.BaseStream.Length)
      {
	if (sBit != "")
		  sBit += ",";
        sBit += reader.ReadByte();
      }
      Demo.Print(sBit);
      
      reader.Close();
    }

  }
}
