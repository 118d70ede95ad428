/*
 * Appends to a text log file and a binary data file under a relative data folder, then reads each
 * one back and prints it through the demo viewer. Each writer opens its file with OpenOrCreate and
 * seeks to the end, so earlier content is kept. Each reader opens the same path and seeks to the
 * start. Reading before any writing creates an empty file, which prints nothing or an empty
 * string.
 */
using System;
using System.IO;

namespace FCL_Buch.System_IO
{
    [de.ZentaVia.DemoViewer.Demo()]
    public class Samples_Dateiinhalte
    {
        public void Textdatei_Schreiben()
        {
            string Pfad = @".\_daten\dateisystem\protokolldatei.txt";
            FileStream fs = new FileStream(Pfad, FileMode.OpenOrCreate, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs);
            // Seeking to the end makes this an append; without it OpenOrCreate would overwrite
            // existing text starting at offset 0.
            sw.BaseStream.Seek(0, SeekOrigin.End);
            sw.WriteLine("Start des Programms: " + DateTime.Now.ToString());
            sw.Write("Datenblock: ");
            for (int i = 0; i < 26; i++) sw.Write((char)('a' + i));
            sw.WriteLine();
            sw.WriteLine("Ende des Programms: " + DateTime.Now.ToString());
            sw.Close();
            fs.Close();
        }

        public void Textdatei_Lesen()
        {
            string Pfad = @".\_daten\dateisystem\protokolldatei.txt";
            FileStream fs = new FileStream(Pfad, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            StreamReader sw = new StreamReader(fs);
            sw.BaseStream.Seek(0, SeekOrigin.Begin);
            while (sw.Peek() > -1) de.ZentaVia.DemoViewer.Demo.Print(sw.ReadLine());
            sw.Close();
            fs.Close();
        }

        public void BinaerDatei_Schreiben()
        {
            string Pfad = @".\_daten\dateisystem\daten.bin";
            FileStream fs = new FileStream(Pfad, FileMode.OpenOrCreate, FileAccess.Write);
            BinaryWriter sw = new BinaryWriter(fs);
            sw.BaseStream.Seek(0, SeekOrigin.End);
            // Because i + 1 is an int, each Write stores four bytes, so one call appends the
            // values 1 to 255 as 1020 bytes.
            for (int i = 0; i < 255; i++) sw.Write(i + 1);
            sw.Close();
            fs.Close();
            de.ZentaVia.DemoViewer.Demo.Print("Daten in Protokoll geschrieben!");
        }

        public void BinaerDatei_Lesen()
        {
            string Pfad = @".\_daten\dateisystem\daten.bin";
            FileStream fs = new FileStream(Pfad, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            BinaryReader sw = new BinaryReader(fs);
            sw.BaseStream.Seek(0, SeekOrigin.Begin);
            string Text = string.Empty;
            // Reads up to the end of the stream; PeekChar would decode characters and throw on
            // byte sequences that are not valid in the reader's encoding.
            while (sw.BaseStream.Position < sw.BaseStream.Length)
            {
                if (Text != "") Text += ",";
                // This prints single bytes rather than the ints that were written, so the value 1
                // shows as 1,0,0,0, because BinaryWriter stores ints little-endian.
                Text += sw.ReadByte();
            }
            de.ZentaVia.DemoViewer.Demo.Print(Text);
            sw.Close();
        }
    }
}
