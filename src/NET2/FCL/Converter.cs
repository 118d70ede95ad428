/*
 * A constructor that parses a numeric string in two ways and makes a Base64 round trip of a byte
 * array, printing the results through Demo.
 */
using de.ZentaVia.DemoViewer;

namespace NET2.FCL
{
    /// <summary>
    /// Demo: Converter
    /// </summary>
    [Demo] 
    public class Converter
    {

        public Converter()
        {
            // Zeichenketten in Zahlen umwandlen
            string zahl = "1872";
            // Convert.ToInt32 and int.Parse both give 1872 here. Convert.ToInt32 returns 0 for a
            // null string, whereas int.Parse throws.
            long z1 = System.Convert.ToInt32(zahl);
            long z2 = int.Parse(zahl);
            if (z1 == z2) { Demo.Print("OK"); }

            // Binärdaten zu Zeichenfolgendarstellung
            // Codierung/Decodierung: Base64
            Demo.Print("--- Base64-Codierung einer Bytefolge");
            byte[] binärdaten = new byte[] { 23, 24, 23, 34, 23, 3, 9 };
            // Seven bytes encode to twelve Base64 characters, of which the last two are '='
            // padding. FromBase64String below restores the same seven bytes.
            string binärZ = System.Convert.ToBase64String(binärdaten);
            Demo.Print("Bytefolge als String: " + binärZ);
            binärdaten = System.Convert.FromBase64String(binärZ);
            Demo.Print("Ursprüngliche Bytefolge:");
            foreach (byte b in binärdaten)
            {
                System.Console.Write(b + ";");
            }

            Demo.Print("");
        }
    }

}
