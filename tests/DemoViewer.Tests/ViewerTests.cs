/*
 * Runs the demo viewer's console loop on scripted input and checks its output. It also checks
 * which entries the viewer lists. The first test feeds a whole session through Tippen and asserts
 * on the combined text. The second reads the entry list from Program.Eintraege and asserts what it
 * must hold.
 */
using System;
using Xunit;

namespace DemoViewer.Tests
{
    public class ViewerTests
    {
        [Fact]
        public void ListsRunsShowsExceptionsRejectsWrongInputAndEndsOnEmptyLine()
        {
            Viewer v = new Viewer("Viewer");
            int Letzte = de.ZentaVia.DemoViewer.Program.Eintraege().Count;
            // The input runs in this order: a non-number, an out-of-range number, the converter
            // demo, then the file rename demo twice. The empty line ends the session, and the text
            // after it must never be read.
            string Ausgabe = v.Tippen("abc\n" + (Letzte + 1) + "\n" + Viewer.Nummer("NET2.FCL.Converter") + "\n"
                + Viewer.Nummer("NET2.FCL.Dateisystem.Datei_Jonglieren") + "\n" + Viewer.Nummer("NET2.FCL.Dateisystem.Datei_Jonglieren") + "\n\nnicht mehr gelesen\n");

            Assert.Contains(Viewer.Nummer("NET2.FCL.Converter") + ": NET2.FCL.Converter", Ausgabe);
            Assert.Contains(Viewer.Nummer("N2C.Datentypen.NullableTypes") + ": N2C.Datentypen.NullableTypes", Ausgabe);
            Assert.Contains("\"abc\" ist keine Nummer aus der Liste", Ausgabe);
            Assert.Contains("\"" + (Letzte + 1) + "\" ist keine Nummer aus der Liste", Ausgabe);
            Assert.Contains("Bytefolge als String: FxgXIhcDCQ==", Ausgabe);
            // the second rename finds no folder: its exception is shown and the list comes again
            int Fehler = Ausgabe.IndexOf("Die Demo hat eine Ausnahme ausgelöst: System.IO.DirectoryNotFoundException");
            // IndexOf returns -1 when the text is missing, so the check is Fehler > 0. Passing
            // Ausgabe as the message prints the whole session when it fails.
            Assert.True(Fehler > 0, Ausgabe);
            Assert.Contains("verfügbare Demos", Ausgabe.Substring(Fehler));
            // This phrase appears only in the line after the empty one, so its absence shows that
            // the empty line stops reading input.
            Assert.DoesNotContain("nicht mehr", Ausgabe);
        }

        [Fact]
        public void ListsEveryPublicParameterlessMethodOrTheClassItself()
        {
            var Namen = de.ZentaVia.DemoViewer.Program.Eintraege().ConvertAll(e => e.Name);
            Assert.Contains("NET2.SpracheCSharp.SpeicherFresserClient.run", Namen);   // a non-public class, a static method
            Assert.Contains("NET2.FCL.SystemIODemo", Namen);                           // only methods with parameters
            Assert.DoesNotContain("NET2.FCL.SystemIODemo.CompareData", Namen);
            Assert.DoesNotContain("NET2.SpracheCSharp.Boxing", Namen);                // no [Demo]
            // A set drops duplicates, so equal counts mean no name is listed twice.
            Assert.Equal(Namen.Count, new System.Collections.Generic.HashSet<string>(Namen).Count);
        }
    }
}
