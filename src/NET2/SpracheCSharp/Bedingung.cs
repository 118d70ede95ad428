/*
 * A constructor that switches on a fixed value and prints one message per case.
 */
using de.ZentaVia.DemoViewer;

namespace NET2.SpracheCSharp
{
    /// <summary>
    /// Mehrfachverzweigung mit switch
    /// </summary>
    public class Bedingung
    {
        public Bedingung()
        {
            int fall = 7;

            switch (fall)
            {
                case 1:
                    Demo.Print("Fall 1");
                    break;
                case 2:
                    Demo.Print("Fall 2");
                    break;
                case 3:
                    Demo.Print("Fall 3");
                    break;
                case 4:
                    Demo.Print("Fall 4");
                    break;
                case 5:
                    Demo.Print("Fall 5");
                    break;
                // Case 6 has no statements, so it falls into the block of case 7; with fall = 7
                // the constructor prints "Sonderfall!".
                case 6:
                case 7:
                    Demo.Print("Sonderfall!");
                    break;
                // Any value outside 1 to 7, for example 0 or 8, reaches this default branch.
                default:
                    Demo.Print("Nicht unterstützter Fa!");
                    break;
            }
        }
    }
}
