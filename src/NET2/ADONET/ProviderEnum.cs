/*
 * Lists the ADO.NET data providers registered with DbProviderFactories and enumerates the SQL
 * Server instances reachable on the network, printing the results through Demo.
 */
using System.Data.Common;
using System.Data.Sql;
using System.Data;
using de.ZentaVia.DemoViewer;

//---------------------------------------------
//DEMO-Klasse: Datenprovider ermitteln
//---------------------------------------------
namespace NET2.ADONET
{
    [DemoAttribute]
 public   class ProviderEnum
	{
       

		public void GetAllProviders()
		{
			Demo.PrintHeader("DEMO Providerliste");

			DataTable discoveryTable = DbProviderFactories.GetFactoryClasses();
			foreach (DataRow row in discoveryTable.Rows)
			{
				foreach (DataColumn col in discoveryTable.Columns)
					Demo.Print(col.ColumnName + ":" + row[col]);

				Demo.Print("--");
			}
		}

		public void GetAllSQLServers()
		{

			DataTable discoveryTable = DbProviderFactories.GetFactoryClasses();

			foreach (DataRow row in DbProviderFactories.GetFactoryClasses().Rows)
			{
				// Not every provider supports data source enumeration; for those,
				// CreateDataSourceEnumerator returns null and the provider is skipped.
				DbProviderFactory factory = DbProviderFactories.GetFactory(row);
				DbDataSourceEnumerator enumerator = factory.CreateDataSourceEnumerator();
				if (enumerator != null)
				{
					DataTable sources = enumerator.GetDataSources();

					Demo.PrintTable(sources);
				}
			}
		}

		public static void GetAllSQLServers2()
		{
			Demo.PrintHeader("DEMO SQL Server im Netz:");
			// Uses the SQL Server enumerator singleton directly instead of looping over every
			// registered factory as GetAllSQLServers does.
			DataTable discoveryTable = SqlDataSourceEnumerator.Instance.GetDataSources();
			foreach (DataRow row in discoveryTable.Rows)
				Demo.PrintTable(discoveryTable);
		}     
	}
}
