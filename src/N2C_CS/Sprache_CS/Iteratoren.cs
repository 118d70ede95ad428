/*
 * run prints three number sequences from Zaehler: one from the object itself, one from TopToBottom
 * and one from BottomToTop. GetEnumerator yields 10 down to 1. TopToBottom returns the instance
 * itself, so it produces the same descending sequence. BottomToTop is an iterator property that
 * yields 1 up to 10. Each foreach starts a new, lazily produced sequence.
 */
using System;
using System.Collections.Generic;

namespace N2C_CS.Sprache_CS
{
    class Iteratoren
    {
        public static void run()
        {
            Zaehler z = new Zaehler();

            // GetEnumerator
            foreach (int i in z)
                Console.Write(i + " ");
            Console.WriteLine();

            // TopToBottom
            foreach (int i in z.TopToBottom)
                Console.Write(i + " ");
            Console.WriteLine();

            // BottomToTop
            foreach (int i in z.BottomToTop)
                Console.Write(i + " ");
            Console.WriteLine();
        }
    }
}

/// <summary>
/// Diese Klasse stellt eine Objektauflistung 
/// zum Zählen bereit.
/// </summary>
public class Zaehler : System.Collections.IEnumerable
{
    #region  Methoden und Eigenschaften für einen Iterator

    /// <summary>
    /// Über diesen Iterator kann über die Zähler
    /// iteriert werden.
    /// </summary>
    public System.Collections.IEnumerator GetEnumerator()
    {
        // Values are produced one per MoveNext: 10, 9, … 1.
        for (int i = 10; i >= 1; i--) yield return i;
    }

    public System.Collections.IEnumerable TopToBottom
    {
        // Has no sequence of its own; foreach calls GetEnumerator on the returned instance.
        get { return this; }
    }

    public System.Collections.IEnumerable BottomToTop
    {
        get
        {
            for (int i = 1; i <= 10; i++) yield return i;
        }
    }

    #endregion
}
