// notwendige Verwendungsdeklarationen
using System.Data.SqlClient;


namespace NET2.Sprache_CS
{
    /// <summary>
    /// Zusamenfassende Beschreibung für Schleifen
    /// </summary>
    public class Schleifen
    {
        /// <summary>
        /// Runs three counting loops: i ends at 10, x breaks at 11, and n stops at 11; none of the
        /// results is used.
        /// </summary>
        public Schleifen()
        {
            // while
            int i = 0;
            i++;

            while (i < 10)
            {
                i++;
            }

            // do..while
            int x = 0;
            while (true) // Endlosschleife
            {
                x++;
                if (x > 10) break;
            }


            // for
            int n = 0;
            while (n <= 10)
            {
                n++;
            }

        }
    }
}
