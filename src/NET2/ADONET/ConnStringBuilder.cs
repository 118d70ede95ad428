using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Runtime.Serialization.Formatters.Binary;

using de.ZentaVia.DemoViewer;



namespace NET2.ADONET
{
    public class ConnStringBuilder
    {
        public static void run()
        {
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
            csb.UserID = "demouser";                //Wert für UID
            csb.Password = "<password>";        //Wert für PWD
            csb.DataSource = "E45";         //Wert für Server
            csb.InitialCatalog = "Demo";

            // PersistSecurityInfo true keeps the password readable in ConnectionString after the
            // connection is opened.
            csb.PersistSecurityInfo = true;
            csb.IntegratedSecurity = false;

            // FailoverPartner names the mirror server that is tried when DataSource cannot be
            // reached.
            csb.FailoverPartner = "dbmirror.example";

            // Prints the assembled string, password included.
            Demo.Print(csb.ConnectionString);

            // Der Builder stellt als Eigenschaften alle Elemente, welche im Connection-String enthalten sein 
            // können. Werden nicht alle Elemente des Connection-Strings, die von der DB/DDB verlangt werden, können 
            // sie einfach über Add/Set hinzugefügt werden. 
    
        }
    }
}
