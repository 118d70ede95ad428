/*
 * Kunde overrides ToString and GetHashCode so that its hash code depends only on KundenNr.
 * SystemObjectDemo creates three customers, two of them with the same number and name, and prints
 * their strings and hash codes. CollectionDemo puts Kunde, StammKunde and Lieferant objects into a
 * non-generic Queue, but only Kunde-derived objects into a Queue<Kunde>.
 */
using System.Collections.Generic;

// DRAREREX DemoViewer-Namespace
using System.Collections;
using de.ZentaVia.DemoViewer;

namespace NET2.FCL
{
    public class Kunde
    {
        public int KundenNr;
        public string Name;

        public Kunde()
        {
        }


        public override string ToString()
        {
            return "Kunde.ID=" + KundenNr;
        }

        /// <summary>
        /// This hashes the text "Kunde.ID=" plus the number, so two customers with the same
        /// KundenNr get the same hash code whatever their Name. Equals is not overridden, so such
        /// objects still compare unequal by reference.
        /// </summary>
        public override int GetHashCode()
        {
            return ToString().GetHashCode() ;
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one prints every customer it creates.
        /// </summary>
        public Kunde(int KundenNr, string Name)
        {
            this.KundenNr = KundenNr;
            this.Name = Name;
            Demo.Print("Kunde angelegt: Nr=" + KundenNr + " Name=" + Name );
        }     
    }

    public class StammKunde : Kunde
    {
        
    }

    public class Lieferant
    {
        int LieferantenNr;
        string Name;
    }



    [DemoAttribute()]
    public class SystemObjectDemo
    {
        public void ObjectID()
        {
            Kunde k1 = new Kunde(815, "Meier");
            Demo.Print("Dieser Kunde als Zeichenkette:" + k1.ToString());
            Demo.Print("Dieser Kunde als Ganzzahl:" + k1.GetHashCode());
            
            Kunde k2 = new Kunde(4711, "Müller");
            Demo.Print("Dieser Kunde als Zeichenkette:" + k2.ToString());
            Demo.Print("Dieser Kunde als Ganzzahl:" + k2.GetHashCode());

            // k3 repeats the number and name of k2, so it prints the same string and hash code
            // although it is a separate object.
            Kunde k3 = new Kunde(4711, "Müller");
            Demo.Print("Dieser Kunde als Zeichenkette:" + k3.ToString());
            Demo.Print("Dieser Kunde als Ganzzahl:" + k3.GetHashCode());

        }
    }



    [DemoAttribute()]
    public class CollectionDemo
    {
        public CollectionDemo()
        {
        
            // Nicht typsichere Collection-Klasse
            // Laufzeitkontrolle...
            Queue q = new Queue();
            // The non-generic Queue accepts any object, so unrelated types mix in it, and any cast
            // after Dequeue is only checked at run time.
            q.Enqueue(new Kunde());
            q.Enqueue(new StammKunde());
            q.Enqueue(new Lieferant());
            

            // Typsicher bezogen auf die verwalteten Bezüge...
            Queue<Kunde> qKunde = new Queue<Kunde>();
            qKunde.Enqueue(new Kunde());
            // StammKunde is accepted because it derives from Kunde; adding a Lieferant here would
            // not compile.
            qKunde.Enqueue(new StammKunde());


        }
    }
}
