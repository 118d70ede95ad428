/*
 * A constructor that runs three counting loops; their counters end at 10, 11 and 11.
 */
namespace NET2.SpracheCSharp
{
    public class Schleifen
    {
        public Schleifen()
        {
            // Zählschleifen
            int i=0;
            i++;

            while (i < 10)
            {
                i++;
            }


            // Endlosschleife
            int j = 0;
            while (true)
            {
                j++;
                // Without this break the while(true) loop would never end; it exits once j reaches
                // 11.
                if (j > 10) break;
            }

            int k = 0;
            while (k <= 10)
            {
                k++;
            }

        }
    }
}
