using System;
using System.Collections.Generic;

namespace NET2.SpracheCSharp
{
    /// <summary>
    /// NetFX10C# nach Boxing / UnBoxing
    /// </summary>
    public class boxing
    {
        public boxing()
        {
            // Boxing/Unboxing
            int i = 1234;
            int j ;
            object o = i;  // Boxing des Wertes 1234 mit impliziteter Konversion von Int32 (Value-Type) ist auf 
            // dem Heap, und ein Verweis darauf wird 'o' ausgegeben.
            j = (int)o;   // Unboxing De Verweis auf 'o' wird als Int32 auf dem Stack zurückgegeben.
            // Convert.ToInt32 also accepts the boxed Int32 and returns the same 1234.
            j = System.Convert.ToInt32(o);
            System.Console.WriteLine(i);
            System.Console.WriteLine(o);
            // Boxing copied the value, so o still prints 1234 after i becomes 4567.
            i = 4567;
            System.Console.WriteLine(i);
            System.Console.WriteLine(o);

            // Beachte: Weil die Wertetypen kopiert werden, können Sie den Wert eines
            // geboxten Wertetypen genau so wenig modifizieren, wie Sie den Wert einer Konstante
            // modifizieren können.
            
            j = i;
            object o2 = o;
            j = 8888;
            // Assigning 9999 boxes a new object into o2; o still holds 1234.
            o2 = 9999;

            System.Console.WriteLine(i);
            System.Console.WriteLine(j);
            System.Console.WriteLine(o);
            System.Console.WriteLine(o2);


            // Übergabe als Referenztyp der verweist auf den Wert '9999'.

            // Achtune: String ist kein Werte-Wert sondern Referenzwert als unveränderliche Abstraktion!
            string test = "test";
            o2 = test;
            // o2 keeps pointing to "test"; strings are immutable, and test now points to a new
            // string.
            test = "6666";
            System.Console.WriteLine(test);
            System.Console.WriteLine(o2);

            // Strukturen sind Wertetypen: Zuweisung erzeugt eine Kopie
            Dimension d1;
            d1.Length = 100;
            d1.Width = 100;
            // Copying a struct: later changes to d1 would not reach d2.
            Dimension d2 = d1;
            System.Console.WriteLine("d1.Length=" + d1.Length);
            System.Console.WriteLine("d2.Length=" + d2.Length);

            // Geboxte Struktur: beide Verweise zeigen auf dasselbe Objekt
            object oi = d1;
            // oi2 points to the same box; each cast unboxes a copy, so the box itself stays
            // unchanged.
            object oi2 = oi;
            System.Console.WriteLine("oi.Length=" + ((Dimension)oi).Length);
            System.Console.WriteLine("oi2.Length=" + ((Dimension)oi2).Length);
        }
    }


    struct Dimension
    {
        /// <summary>
        /// A struct constructor must assign every field before it returns.
        /// </summary>
        public Dimension(double Length, double Width)
        {
            this.Length = Length;
            this.Width = Width;

        }
        public double Length;
        public double Width;
    }




}
