/*
 * Prints a running value to the console. Run passes c through BerechnenNeu 999 times and writes
 * each result, pausing half a second after each one.
 */
using System;
using System.Threading;


namespace ConsoleUI_CS.SpracheCS
{
    class RefactorDemo : IRefactorDemo
    {
        int d = 20;

        public int Dauer { get { return d; } set { d = value; } }

        public void Run()
        {
            int b = 1;
            int c = 2;
            for (int i = 1; i < 1000; i++)
            {
                c = BerechnenNeu(b, c, i);
                Console.Write(c);
                Thread.Sleep(500);
            }
        }

        public void Run2()
        {
            int coolesErgebnis = BerechnenNeu(1, 2, 3);
        }

        /// <summary>
        /// Returns c unchanged, because a is always 0. With c = 2, Run writes "2" on every pass,
        /// with no separator.
        /// </summary>
        private int BerechnenNeu(int b, int c, int d)
        {
            double a = 0;
            return c + Convert.ToInt32(a);
        }
    }
}
