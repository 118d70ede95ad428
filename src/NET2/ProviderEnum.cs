/*
 * Lists the ADO.NET data providers registered with DbProviderFactories and enumerates database
 * servers visible on the network. GetAllProviders prints each provider row as column:value lines.
 * GetAllSQLServers builds each provider's factory and asks it for a data source enumerator.
 * GetAllSQLServers2 uses the SQL Server enumerator directly.
 */
using System;
using System.Data;
using de.ZentaVia.DemoViewer;
using System.Data.Common;
using System.Data.Sql;

namespace NET2
{
    [Demo]
    public class ProviderEnum
    {
        /* Ausgabe einer Tabelle mit allen verfügbaren DataProvidern */
        public void GetAllProviders()
        {
            Demo.PrintHeader("DEMO Providerliste");
            DataTable installiertProvider = DbProviderFactories.GetFactoryClasses();
            
            foreach (DataRow tmpZeile in installiertProvider.Rows)
            {
                // Every column of the current provider row is printed, and "--" separates one
                // provider from the next.
                foreach (DataColumn tmpSpalte in installiertProvider.Columns)
                    Console.WriteLine(tmpSpalte.ColumnName + ":" + tmpZeile[tmpSpalte]);
                Console.WriteLine("--");
            }
        }


        // Alle im Netz verfügbaren Database-Server mit den jeweiligen Providern
        public void GetAllSQLServers()
        {
            DataTable installiertProvider = DbProviderFactories.GetFactoryClasses();

            foreach (DataRow tmpZeile in installiertProvider.Rows)
            {
                DbProviderFactory tmpFactory = DbProviderFactories.GetFactory(tmpZeile);

                DbDataSourceEnumerator tmpEnum = tmpFactory.CreateDataSourceEnumerator();

                // CreateDataSourceEnumerator returns null for providers that cannot enumerate
                // servers, so those providers are skipped.
                if (tmpEnum != null)
                {
                    DataTable tmpServerDataTabel = tmpEnum.GetDataSources();

                    Demo.PrintTable(tmpServerDataTabel);
                }

            }
        }

        // Alternative Methode
        public static void GetAllSQLServers2()
        {
            Demo.PrintHeader("DEMO SQL Server im Netz:");

            // The SQL Server enumerator returns one row per server instance that it finds on the
            // network.
            DataTable Server = SqlDataSourceEnumerator.Instance.GetDataSources();

            foreach (DataRow row in Server.Rows)
                Demo.PrintTable(Server);
        }
    }
}
