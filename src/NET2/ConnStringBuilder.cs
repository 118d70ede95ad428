/*
 * Assembles a SQL Server connection string with an SQL login and a failover partner, and prints
 * the result.
 */
using System.Data.SqlClient;
using de.ZentaVia.DemoViewer;

namespace NET2
{
    public class ConnStringBuilder
    {
        public static void run()
        {
            SqlConnectionStringBuilder cb = new SqlConnectionStringBuilder();
            cb.UserID = "demouser";
            cb.Password = "PASSWORD_PLACEHOLDER";
            cb.DataSource = "server2.example";
            cb.InitialCatalog = "Demo";
            // With true, the password remains readable in ConnectionString even after a connection
            // is opened.
            cb.PersistSecurityInfo = true;
            cb.IntegratedSecurity = false;
            cb.FailoverPartner = "server3.example";

            Demo.Print(cb.ConnectionString);
        }
    }
}
