/*
 * Finds by reflection every class of this assembly that carries [Demo], lists its runnable entries
 * numbered on the console and runs the one the user picks. Eintraege builds the list once. Main
 * shows it in a loop and passes the chosen Eintrag to Ausfuehren. Ausfuehren creates the object
 * where needed, invokes the method and prints any exception instead of ending the program.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace de.ZentaVia.DemoViewer
{
    /// <summary>
    /// Der DemoViewer: listet alle Klassen mit [Demo] und führt die gewählte Demo aus.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Ein Eintrag der Liste: eine Demo-Methode, oder nur die Klasse, deren Konstruktor die Demo ist.
        /// </summary>
        public class Eintrag
        {
            public Type Klasse;
            public MethodInfo Methode;

            public string Name
            {
                get { return Methode == null ? Klasse.FullName : Klasse.FullName + "." + Methode.Name; }
            }
        }

        public static List<Eintrag> Eintraege()
        {
            List<Type> Klassen = new List<Type>();
            foreach (Type t in typeof(Program).Assembly.GetTypes())
                if (t.IsDefined(typeof(DemoAttribute), false))
                    Klassen.Add(t);
            // Ordinal comparison of full names gives the same order under every culture, while
            // GetTypes promises no order.
            Klassen.Sort(delegate(Type a, Type b) { return string.CompareOrdinal(a.FullName, b.FullName); });

            List<Eintrag> Liste = new List<Eintrag>();
            foreach (Type t in Klassen)
            {
                int vorher = Liste.Count;
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
                {
                    // Property accessors and other special-name methods, generic definitions and
                    // methods with parameters are left out, since Ausfuehren invokes with no
                    // arguments.
                    if (!m.IsSpecialName && !m.IsGenericMethodDefinition && m.GetParameters().Length == 0)
                    {
                        Eintrag e = new Eintrag();
                        e.Klasse = t;
                        e.Methode = m;
                        Liste.Add(e);
                    }
                }
                // No method qualified, so the class itself becomes one entry, and creating it is
                // the demo.
                if (Liste.Count == vorher)
                {
                    Eintrag e = new Eintrag();
                    e.Klasse = t;
                    Liste.Add(e);
                }
            }
            return Liste;
        }

        public static void Ausfuehren(Eintrag e)
        {
            try
            {
                object Objekt = null;
                if (e.Methode == null || !e.Methode.IsStatic)
                    Objekt = Activator.CreateInstance(e.Klasse, true);
                if (e.Methode != null)
                    e.Methode.Invoke(Objekt, null);
            }
            catch (Exception ex)
            {
                // Reflection wraps what the demo throws in TargetInvocationException, possibly
                // more than once; unwrapping shows the demo's own exception.
                while (ex is TargetInvocationException && ex.InnerException != null)
                    ex = ex.InnerException;
                Console.WriteLine();
                Console.WriteLine("Die Demo hat eine Ausnahme ausgelöst: " + ex.GetType().FullName + ": " + ex.Message);
            }
        }

        [STAThread]
        public static void Main(string[] args)
        {
            List<Eintrag> Liste = Eintraege();
            while (true)
            {
                Console.WriteLine();
                Console.WriteLine("DemoViewer - verfügbare Demos:");
                for (int i = 0; i < Liste.Count; i++)
                    Console.WriteLine((i + 1) + ": " + Liste[i].Name);

                int Nummer;
                while (true)
                {
                    Console.Write("Nummer der Demo (leere Eingabe beendet): ");
                    string Eingabe = Console.ReadLine();
                    // ReadLine gives null at the end of redirected input, which ends the program
                    // like an empty line.
                    if (Eingabe == null || Eingabe.Trim() == "")
                        return;
                    // Numbers are 1-based: with 5 entries, 3 selects Liste[2], while 0, 6 or text
                    // print the hint and ask again.
                    if (int.TryParse(Eingabe.Trim(), out Nummer) && Nummer >= 1 && Nummer <= Liste.Count)
                        break;
                    Console.WriteLine("\"" + Eingabe.Trim() + "\" ist keine Nummer aus der Liste (1 bis " + Liste.Count + ").");
                }

                Console.WriteLine("--- Starte " + Liste[Nummer - 1].Name + " ---");
                Ausfuehren(Liste[Nummer - 1]);
            }
        }
    }
}
