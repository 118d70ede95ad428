using System;

using de.ZentaVia.DemoViewer;

namespace NET2.SpracheCSharp
{
    [Demo()] 
    public class Datentypen
    {
        public void run()
        {
            int a = 1;
            string b = a.ToString();
            string c = System.Convert.ToString(a);

            // All three arrays have the same content but are separate objects; == compares
            // references.
            byte[] abc =  new byte[] {23, 48, 3, 19, 20, 6, 9 };

            // Neues Object-Inizialisierungs-Konzept
            byte[] def = new byte[] { 23, 48, 3, 19, 20, 6, 9 };

            byte[] xyz = new byte[] { 23, 48, 3, 19, 20, 6, 9 }; 

        }

        // Fall-Ausnahme
        static void TesteE2(int e2)
        {
            // e2 is a plain int and can never be null.
            if (e2 == 1) System.Console.WriteLine("e2 = 1");
        }

        static void TesteE1(int? e1) // Fragezeichen == nullable Typen... (ab C#2)
        {
            // Comparing with null is the same as checking !HasValue.
            if(e1 == null)
            {
                System.Console.WriteLine("e1 hat keinen Wert!");
            }
            else
            {
                // Concatenation prints the number either way; .Value throws only when there is no
                // value.
                System.Console.WriteLine("e1 = "+e1);
                System.Console.WriteLine("e1 = "+e1.Value);
            }
        }


        public void NullableTypes()
        {
            // Nullable-Types
            // Nullable-Typen ab .NET FW 2.0:
            // Werte wie 'noch nicht gesetzt' oder 'nicht zulässig'
            // kann durch Nullable-Typen dargestellt werden
            int? e1 = null;
            TesteE1(e1);

            // Nullable-Typen unterstützen sowohl vorhandene Werte
            // als auch neue Werten (wie z.B.: nicht gesetzt, nicht zulässig
            // und dergleichen mehr)

            int e2 = 0;
            TesteE2(e2);
            if (e1.HasValue) System.Console.WriteLine(e1.Value);
            // ?? gives -1 only when e1 has no value.
            e2 = e1 ?? -1;

            // Mit Konstruktor erzeugen
            int? x = new Nullable<int>();

            // Noch kürzer
            x = new int?();

            // Gültigkeit des Wertes überprüfen
            if (x.HasValue)                              // Zugriff auf eine Eigenschaft von System.Nullable<T>
                System.Console.WriteLine(x);
            else
                System.Console.WriteLine("Kein Wert!");

            // HasValue is now true and the value is 10.
            x = new int?(10);

            // Zugriff auf den Wert
            if (x.HasValue) System.Console.WriteLine(x);

            // umwandeln in Ganzzahl
            int a = x ?? -1;

            // Wert zuweisen
            int y = 1;
            x = new Nullable<int>(2);
            x = null;
            System.Console.WriteLine(y);
            // A nullable without a value prints as an empty line.
            System.Console.WriteLine(x);
            y = 0;
            y = e2;

            // Vor Zuweisung Gültigkeit testen
            if (x.HasValue) y = x.Value;

            // Kürzer
            y = x ?? -1;

            // Zur Verwendung von Nullable-Typen, gibt es Operationen,
            // um explizit entweder auf einen gültigen Wert zu prüfen,
            // denn auf den Wert zuzugreifen.


            // Beispiel: Ein Nullable-Typ mit einem Wert initialisieren
            string s = "";
            System.Console.WriteLine(s);

            int? hoehe = null;
            // The int is wrapped implicitly, and HasValue becomes true.
            hoehe = 100;
            Demo.Print(hoehe.HasValue.ToString());
            Demo.Print(hoehe.Value.ToString());

            // Beispiel: eine Nullable-Variable verwenden:
      
            Demo.Print("b = " + (x.HasValue ? x.Value.ToString() : "null"));
      
            // Beispiel: Einen Null(Default)-Wert zuweisen:
            int? defaultHoehe = null;

            // Verwendung "?null-coalescing Operator" (definiert in Typ Nullable)…
            // Diese Methode wird von Nullable<T> bereit gestellt.
            int h = defaultHoehe ?? -1;

            // Beispiel: Referenztypen verwenden
            string gewicht = null;

            // ?? also works for reference types; the placeholder prints because gewicht is null.
            Demo.Print("s = " + (gewicht ?? "(kein Inhalt)"));
        }


        /* Was ist überhaupt CLS-Konformität? */
        /// <summary>
        /// CLS
        /// </summary>
        [CLSCompliant(false)]
        public void CLSKonformitaet()
        {
            // ushort is not part of the CLS, which is what CLSCompliant(false) marks.
            ushort us = 16;
            // ushort wraps from 65535 to 0 when unchecked; here 16 becomes 17.
            us++;
        }

     
    }
}
