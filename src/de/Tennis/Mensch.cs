/*
 * Defines Mann and Frau as subclasses of Mensch, whose constructors only set the inherited name
 * field.
 */
namespace de.Tennis
{
    public class Mann:Mensch
    {
        public Mann(string Name)
        {
            name = Name;
        }
    }

    public class Frau : Mensch
    {
        public Frau(string Name)
        {
            name = Name;
        }
    }
}
