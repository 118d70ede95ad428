/*
 * Sets the console title, size and colours, then draws twenty staggered copies of a text line. It
 * shifts that block one column right ten times with rising beeps and waits for a key press at the
 * end.
 */
using System;
using System.Threading;
using de.ZentaVia.DemoViewer;

namespace NET2.ConsoleDemo
{
  [Demo]
  public class ConsoleDemo
  {
    public void run()
    {
      Console.Title = "Konsolendemo (System.Console 2.0)";

      Console.WindowLeft = 0;
      Console.WindowTop = 0;
      
      Console.SetWindowPosition(0, 0);
      // 2.0
      Console.SetWindowSize(50,30);
      Console.BackgroundColor  = ConsoleColor.White;
      Console.ForegroundColor  = ConsoleColor.Black;
      //2.0
      Console.WriteLine("Laufschrift");
      Console.WriteLine("LargestWindowHeight=" + Console.LargestWindowHeight);
      Console.WriteLine("LargestWindowWidth=" + Console.LargestWindowWidth);
      
      Console.BackgroundColor  = ConsoleColor.White;
      Console.ForegroundColor  = ConsoleColor.Red;
      
      Console.CursorVisible = false;
      
      Console.BackgroundColor = ConsoleColor.Black;
      Console.ForegroundColor = ConsoleColor.Yellow;      
      
      // Each line starts one row lower and one column further right, so the twenty lines form a
      // diagonal going down from row 4.
      for(int i = 0; i < 20; i++)
      {
        Console.CursorTop = 4 + i;
        Console.CursorLeft = i;
        Console.Write("www.demo-site.example");
      }

      // 2.0
      for (int i = 0; i < 10; i++)
      {
        Thread.Sleep(500);
        // Copies the 50 by 30 area that begins at column i, row 4, one column to the right, so ten
        // passes 500 ms apart make the text slide right. The beep after each pass lasts 50 ms
        // longer, from 50 up to 500 ms.
        Console.MoveBufferArea(i, 4, 50, 30, i + 1, 4);
	      //	2.0       
	      Console.Beep(10000, (i+1)*50);
      }
      // 2.0
      Console.Beep(100, 2000);
      
      //2.0
      Console.ReadKey();
      }
  }
}
