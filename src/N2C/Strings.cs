/*
 * These methods show conversion, nullable and boxing behaviour. run turns an int into text in two
 * ways and shows three equivalent array initializers. NullableTypes reads nullable ints through
 * HasValue, Value and ??. boxing shows that a boxed value, a copied struct and a reassigned string
 * reference do not follow later changes to their source.
 */
using System;
using Dimension = NET2.SpracheCSharp.Dimension;
using de.ZentaVia.DemoViewer;

namespace N2C
{
    [DemoAttribute()]
    public class Datentypen
    {
        public static void run()
        {
            int i = 1;
            string t = i.ToString();


            // Yields "1", the same as i.ToString().
            string t2 = System.Convert.ToString(i);

            // byte-Array

            byte[] b = new byte[7] { 23, 48, 3, 19, 20, 6, 9 };
            byte[] b2 = new byte[] { 23, 48, 3, 19, 20, 6, 9 };
            // All three arrays hold the same seven bytes; the length is either given explicitly,
            // counted from the initializer, or implied by the short form.
            byte[] b3 = { 23, 48, 3, 19, 20, 6, 9 };




        }



        public void NullableTypes()
        {
            int A;
            A = 1;


            int? B = 2;  // nullable-Typ
            B = null;

            Console.WriteLine(A);
            Console.WriteLine(B);




            // Test, ob Variable mit Wert ist und Verwendung
            int x1 = 0;
            x1 = A;
            
            // B was set to null, so HasValue is false and x1 keeps A's value 1.
            if (B.HasValue) x1 = B.Value;

            // B is null, so ?? supplies -1.
            x1 = B ?? -1;

            
            string s;
            s = "";
            Console.WriteLine(s);

            //nullable types
            int? y ; //gültige Werte + null
            y = null; // initialisieren


            y = 100;

            Demo.Print(y.HasValue.ToString()); // has value
            // Value throws InvalidOperationException when there is no value; here it is 100.
            Demo.Print(y.Value.ToString()); // .value ist der eingemauerte Wert
            Demo.Print("b = " + (B.HasValue ? B.Value.ToString() : "null"));


            int? a = new int?(); // nullwertiger Iniitalizer

            // a was created without a value, so x becomes -1.
            int x = a ?? -1;

            string h = null;
            // h is null, so "(kein Inhalt)" is printed.
            Demo.Print("s = " + (h ?? "(kein Inhalt)"));


        }


        /// <summary>
        /// Marks this method as not conforming to the Common Language Specification.
        /// </summary>
        [CLSCompliant(false)]
        public void CLSKonformitaet()
        {
            ushort h = 16;
        }

    }


    public class boxing
    {
        public boxing()
        {
            // Einfaches Boxing
            int a = 1234;
            int aa;


            // implizit
            object oa = a;
            // explizit
            aa = (int)oa;

            // Konvertieren
            aa = Convert.ToInt32(oa);

            Console.WriteLine(a);
            Console.WriteLine(oa);

            a = 4567;

            Console.WriteLine(a);
            Console.WriteLine(oa);

            // implizit
            aa = a;
            // boxing
            object oaa = oa;

            aa = 8888;
            // Assigning 9999 boxes a new object into oaa; oa is unaffected and still prints 1234.
            oaa = 9999;

            Console.WriteLine(a);
            Console.WriteLine(aa);
            Console.WriteLine(oa);
            Console.WriteLine(oaa);

            oa = "test";
            // Referenzvergleich
            oaa = oa;
            // Strings are immutable, so oa gets a new reference and oaa still prints "test".
            oa = "6666";
            Console.WriteLine(oa);
            Console.WriteLine(oaa);

            // Struktur
            Dimension d1;
            d1.Length = 100;
            d1.Width = 100;

            // Struct assignment copies the fields, so d2 is independent of d1; both print 100.
            Dimension d2 = d1;

            Console.WriteLine("d1.Length=" + d1.Length);
            Console.WriteLine("d2.Length=" + d2.Length);

            // Boxing
            oa = d1;
            // oa and oaa refer to the same boxed Dimension, and each cast unboxes a copy with
            // Length 100.
            oaa = oa;


            Console.WriteLine("oi.Length=" + ((Dimension)oa).Length);
            Console.WriteLine("oi2.Length=" + ((Dimension)oaa).Length);
        }
    }

}
