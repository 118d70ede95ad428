/*
 * Declares a run method whose body is empty.
 */
using System.Data.Common; // in VS2005 vorhanden
using System.Data.SqlClient;

namespace NET2
{
    class FCL2Misc
    {


        public static void run()
        {
        }

    }
}
