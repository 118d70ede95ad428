/*
 * Holds an int field and a private run method that only assigns a local variable.
 */
namespace NET2.SpracheCS
{
    class Test
    {
        int a;

        void run()
        {
            int blub = 0;
            blub = 6;
        }

    }
}
