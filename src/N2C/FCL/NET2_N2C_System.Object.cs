/*
 * Kunde bases both its text form and its hash on KundenNr alone. Two customers with the same
 * number therefore print identically and hash equally, although they are separate objects, as
 * ObjectID shows with 4711 created twice. StammKunde and Lieferant exist only to be queued in
 * CollectionDemo. The non-generic Queue there accepts any object, while Queue<Kunde> takes only
 * Kunde and its subclasses.
 */
using System.Collections.Generic;
using de.ZentaVia.DemoViewer;

namespace N2C.FCL
{
    public class Kunde
    {
        public int KundenNr;
        public string Name;

        public override string ToString()
        {
            return "Kunde.ID=" + KundenNr;
        }

        /// <summary>
        /// The hash comes from the ToString text, so Name has no effect on it. Equals is not
        /// overridden, so equal hashes do not make K1 and K2 equal.
        /// </summary>
        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }

        public Kunde()
        {
        }

        /// <summary>
        /// Only this constructor prints a confirmation; the parameterless one stays silent.
        /// </summary>
        public Kunde(int KundenNr, string Name)
        {
            this.KundenNr = KundenNr;
            this.Name = Name;

            Demo.Print("Kunde angelegt: Nr=" + KundenNr + " Name=" + Name);
        }
    }

    public class StammKunde : Kunde
    {
        byte BonusStufe;

        public StammKunde()
        {
        }
    }

    public class Lieferant
    {
        private int LieferantenNr;
        private string Name;

        public Lieferant()
        {
        }
    }

    [DemoAttribute()]
    public class SystemObjectDemo
    {
        public void ObjectID()
        {
            Kunde K = new Kunde(815, "Meier");
            Demo.Print("Dieser Kunde als Zeichenkette:" + K.ToString());
            Demo.Print("Dieser Kunde als Ganzzahl:" + K.GetHashCode());

            Kunde K1 = new Kunde(4711, "Müller");
            Demo.Print("Dieser Kunde als Zeichenkette:" + K1.ToString());
            Demo.Print("Dieser Kunde als Ganzzahl:" + K1.GetHashCode());

            // Same number as K1, so both the string and the hash match K1's output.
            Kunde K2 = new Kunde(4711, "Müller");
            Demo.Print("Dieser Kunde als Zeichenkette:" + K2.ToString());
            Demo.Print("Dieser Kunde als Ganzzahl:" + K2.GetHashCode());
        }
    }



    [DemoAttribute()]
    public class CollectionDemo
    {
        public CollectionDemo()
        {
            // nicht typsicher (Queue)
            System.Collections.Queue Q1 = new System.Collections.Queue();
            Q1.Enqueue(new Kunde());
            Q1.Enqueue(new StammKunde());
            Q1.Enqueue(new Lieferant());

            // Collections im Geltungsbereich .NET2.0
            System.Collections.Generic.Queue<Kunde> Q2 = new System.Collections.Generic.Queue<Kunde>();
            Q2.Enqueue(new Kunde());
            // StammKunde is accepted because it derives from Kunde; a Lieferant would not compile
            // here.
            Q2.Enqueue(new StammKunde());
        }
    }
}
