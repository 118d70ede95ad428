using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data;
using de.ZentaVia.DemoViewer;


//---------------------------------------------
//DEMO-Klasse: Schemainformationen
//---------------------------------------------
namespace NET2.ADONET
{
    [DemoAttribute]
	internal class SchemaAPI
	{
		public void run()
		{
			Demo.PrintHeader("Schema Demo");   
			
			//Verbindung aufbauen
			string connstring = DemoConfig.CONNSTRING;  
			SqlConnection myConnection = new SqlConnection(connstring);
			myConnection.Open();

			//Schemainformationen (Metadaten) des Datanproviders erfragen
			Demo.PrintHeader("MetaDataCollections:"); 
			// MetaDataCollections lists the collection names that GetSchema accepts on this
			// connection.
			DataTable schemaTable = myConnection.GetSchema(DbMetaDataCollectionNames.MetaDataCollections);
			Demo.PrintTable(schemaTable);

			//Unterstützte Einschränkungen
			Demo.PrintHeader("Unterstützte Einschränkungen:"); 
			schemaTable = myConnection.GetSchema(DbMetaDataCollectionNames.Restrictions);
			Demo.PrintTable(schemaTable);


			//Liste der Tabellen in der Datenbank ermitteln
			Demo.PrintHeader("Liste der Tabellen:"); 
			schemaTable = myConnection.GetSchema("Tables");
			Demo.PrintTable(schemaTable);

			//Liste der Spalten in einer bestimmten Tabelle
			Demo.PrintHeader("Liste der Spalten der Tabelle FL_Fluege:");
			// The restriction order for Columns is catalog, owner, table, column; null leaves that
			// position unfiltered, so this selects all columns of Fl_Fluege in any catalog and
			// schema.
			String[] restrictions = { null, null, "Fl_Fluege", null };
         
			// The restriction array may not hold more entries than the collection supports, or
			// GetSchema throws an ArgumentException.
			schemaTable = myConnection.GetSchema("Columns", restrictions);
			Demo.PrintTable(schemaTable);

			//Liste der Views in der Datenbank ermitteln
			Demo.PrintHeader("Liste der Views:"); 
			schemaTable = myConnection.GetSchema("Views");
			Demo.PrintTable(schemaTable);


			//Informationen über unterstützte Datentypen 
			Demo.PrintHeader("Unterstützte Datentypen:");
			schemaTable = myConnection.GetSchema(DbMetaDataCollectionNames.DataTypes);
			Demo.PrintTable(schemaTable);   
         
			//Informationen über die Datenbank
			Demo.PrintHeader("Informationen über die Datenbank:");
			// DataSourceInformation returns a single row describing the server, such as product
			// name, version and parameter syntax.
			schemaTable = myConnection.GetSchema(DbMetaDataCollectionNames.DataSourceInformation);
			Demo.PrintTable(schemaTable);

			//Reservierte Worte in SQL Server
			Demo.PrintHeader("Reservierte Worte:");
			schemaTable = myConnection.GetSchema(DbMetaDataCollectionNames.ReservedWords);
			Demo.PrintTable(schemaTable);   
			myConnection.Close();

		}
	}
}
