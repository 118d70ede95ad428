/*
 * A constructor switches on the fixed value 7 and prints one message per matching case.
 */
using NET2;
using N2C;
using de.ZentaVia.DemoViewer;

namespace N2C.Sprache_CS
{
    public class Bedingung
    {
        public Bedingung()
        {
            int test = 7;
            switch (test)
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
                case 6:
                // Case 6 has no statements of its own, so it shares this body with 7; with test =
                // 7 the special-case message is printed.
                case 7:
                    Demo.Print("Sonderfall!");
                    break;
                // Any value outside 1 to 7 ends up here.
                default:
                    Demo.Print("Nicht unterstützter Fa!");
                    break;
            }
        }
    }
}
