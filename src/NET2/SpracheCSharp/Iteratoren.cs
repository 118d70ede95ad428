/*
 * Iterator blocks: Kanzler yields four fixed strings, while Zaehler yields 10 down to 1 from
 * GetEnumerator and 1 up to 10 from BottomToTop. TopToBottom returns the instance itself, so
 * foreach uses GetEnumerator again. run prints three sequences, each on its own line: 10 to 1
 * twice, then 1 to 10.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using de.ZentaVia.DemoViewer;


namespace NET2.SpracheCSharp
{
    public class Kanzler : System.Collections.IEnumerable
    {

        #region IEnumerable Members

        public System.Collections.IEnumerator GetEnumerator()
        {
            yield return "Brandt";
            yield return "Schmidt";
            yield return "Kohl";
            yield return "Schröder";

            // This ends the sequence explicitly; reaching the end of the method would end it as
            // well.
            yield break;

        }

        #endregion
    }

    public class Zaehler : System.Collections.IEnumerable
    {

        #region IEnumerable Members

        /// <summary>
        /// Zählen von 10 bis 1...
        /// </summary>
        /// <returns></returns>
        public System.Collections.IEnumerator GetEnumerator()
        {

            for (int i = 10; i >= 1; i--)
            {
                yield return i;
            }
        }

        #endregion

        public IEnumerable TopToBottom
        {
            // Returning this makes foreach call GetEnumerator, so this property yields the same
            // sequence from 10 down to 1.
            get { return (this); }
        }

        /// <summary>
        /// Iterator von... bis
        /// </summary>
        public IEnumerable BottomToTop
        {
            // The loop runs lazily, one step per MoveNext, and starts again at 1 for every new
            // foreach.
            get
            {
                for (int i = 1; i <= 10; i++)
                    yield return i;
            }
        }
    }

    class Iteratoren
    {
        public static void run()
        {
            Zaehler zaehler = new Zaehler();

            foreach(int Ziffer in zaehler)
                Console.Write("{0} ", Ziffer); 
            
            Console.WriteLine();

            foreach (int Ziffer in zaehler.TopToBottom)
                Console.Write("{0} ", Ziffer);

            Console.WriteLine();

            foreach (int Ziffer in zaehler.BottomToTop)
                Console.Write("{0} ", Ziffer);

            Console.WriteLine();
        }
    }
}
