/*
 * Opens a connection to a SQL Server database and prints schema metadata through the demo viewer.
 * It first prints the available metadata collections, then the restrictions each collection
 * accepts, then all tables, and finally the columns of one table chosen by a restriction array.
 * Every GetSchema call runs on the same connection, which is opened once before the first call and
 * closed after the last.
 */
using System.Data;
using System.Data.SqlClient;
using de.ZentaVia.DemoViewer;
using System.Data.Common;

namespace N2C_CS.ADONET
{
    [Demo]
    class SchemaAPI
    {
        public void run()
        {
            Demo.PrintHeader("Schema Demo");

            SqlConnection openConnection = new SqlConnection("Data Source=dbhost.example\\sqlexpress;AttachDbFilename=E:\\N2C\\WorldWideWings\\Datenbanken\\WorldWideWings.mdf;Initial Catalog=WorldWideWings;Integrated Security=True");
            openConnection.Open();

            Demo.PrintHeader("MetaDataCollections:");
            DataTable schemaTable = openConnection.GetSchema(DbMetaDataCollectionNames.MetaDataCollections);
            Demo.PrintTable(schemaTable);

            Demo.PrintHeader("Unterstützte Einschränkungen:");
            schemaTable = openConnection.GetSchema(DbMetaDataCollectionNames.Restrictions);
            Demo.PrintTable(schemaTable);

            Demo.PrintHeader("Liste der Tabellen:");
            schemaTable = openConnection.GetSchema("Tables");
            Demo.PrintTable(schemaTable);

            //Einschränkung für Spalten einer bestimmten Tabelle
            Demo.PrintHeader("Liste der Spalten der Tabelle FL_Fluege:");
            // The positions follow the Columns restrictions listed above: catalog, owner, table,
            // column. A null entry means no filter at that position, so only the table name is
            // filtered here.
            string[] restrictions = { null, null, "Fl_Fluege", null };
            schemaTable = openConnection.GetSchema("Columns", restrictions);
            Demo.PrintTable(schemaTable);
            openConnection.Close();
        }
    }
}
