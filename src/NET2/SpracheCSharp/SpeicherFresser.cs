/*
 * Shows deterministic cleanup: the using block calls Dispose at once, which prints its message and
 * suppresses the finalizer, so the finalizer message does not follow.
 */
using System;
using de.ZentaVia.DemoViewer;

namespace NET2.SpracheCSharp
{
  class SpeicherFresser : IDisposable
  {
   public SpeicherFresser()
    {
      Console.WriteLine("Ich allokiere jetzt 1 GB RAM...");
    }
    ~SpeicherFresser()
    {
      Console.WriteLine("Ich gebe jetzt das RAM wieder frei!");
    }

    #region IDisposable Member

    public void Dispose()
    {
      Console.WriteLine("Ich gebe jetzt das RAM wieder frei!");
      GC.SuppressFinalize(this);
    }

    #endregion
  }

    [Demo]
    class SpeicherFresserClient
    {
      public static void run()
      {
        using(SpeicherFresser sf= new SpeicherFresser())
        {
        }
        // Makes 999 passes of 500 ms each, which keeps the process alive for about 500 seconds
        // while GC.Collect runs on every pass.
        for(int i = 1; i  < 1000; i++)
        {
          Console.Write(".");
          System.Threading.Thread.Sleep(500);
          GC.Collect();
        }
      }    
    }
}
