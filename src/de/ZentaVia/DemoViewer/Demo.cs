/*
 * Console output helpers for the demos, plus the connection string they share. Headers are framed
 * with === or ---, and tables and readers print as a tab-separated line of column names, one line
 * per row and a closing row count.
 */
using System;
using System.Data;

namespace de.ZentaVia.DemoViewer
{
    /// <summary>
    /// Ausgaben der Demos auf der Konsole
    /// </summary>
    public class Demo
    {
        public static void Print(string Text)
        {
            Console.WriteLine(Text);
        }

        public static void PrintHeader(string Text)
        {
            Console.WriteLine();
            Console.WriteLine("=== " + Text + " ===");
        }

        public static void PrintSubHeader(string Text)
        {
            Console.WriteLine("--- " + Text + " ---");
        }

        public static void PrintTable(DataTable Tabelle)
        {
            string[] Namen = new string[Tabelle.Columns.Count];
            for (int i = 0; i < Namen.Length; i++)
                Namen[i] = Tabelle.Columns[i].ColumnName;
            Console.WriteLine(string.Join("\t", Namen));
            foreach (DataRow Zeile in Tabelle.Rows)
            {
                string[] Werte = new string[Namen.Length];
                for (int i = 0; i < Werte.Length; i++)
                    Werte[i] = Zeile[i].ToString();
                Console.WriteLine(string.Join("\t", Werte));
            }
            Console.WriteLine("(" + Tabelle.Rows.Count + " Zeilen)");
        }

        public static void PrintReader(IDataReader Reader)
        {
            // The array holds the column names first and is then reused for each row's values.
            string[] Werte = new string[Reader.FieldCount];
            for (int i = 0; i < Werte.Length; i++)
                Werte[i] = Reader.GetName(i);
            Console.WriteLine(string.Join("\t", Werte));
            int Anzahl = 0;
            while (Reader.Read())
            {
                for (int i = 0; i < Werte.Length; i++)
                    Werte[i] = Reader.GetValue(i).ToString();
                Console.WriteLine(string.Join("\t", Werte));
                Anzahl++;
            }
            Console.WriteLine("(" + Anzahl + " Zeilen)");
        }

        /// <summary>
        /// Moves through all rows without output and returns when Read gives false; the reader is
        /// left open.
        /// </summary>
        public static void ReadWithoutPrinting(IDataReader Reader)
        {
            while (Reader.Read())
            {
            }
        }
    }

    /// <summary>
    /// Einstellungen der ADO.NET-Demos
    /// </summary>
    public class DemoConfig
    {
        /// <summary>
        /// Local SQL Server Express instance, database WorldWideWings, Windows sign-in;
        /// MultipleActiveResultSets allows several open readers on one connection.
        /// </summary>
        public const string CONNSTRING = @"Data Source=.\sqlexpress;Initial Catalog=WorldWideWings;Integrated Security=True;MultipleActiveResultSets=True";
    }
}
