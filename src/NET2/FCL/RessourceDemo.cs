/*
 * Builds a mail text from resource strings four times, first under the thread's current UI culture
 * and then under de-DE, de-AT and en-GB, to show which localized resource set the ResourceManager
 * picks.
 */
using System.Text;
using System.Threading;
using de.ZentaVia.DemoViewer;
using N2C_CS;
using System.Resources;
using System.Reflection;
using System.Globalization;

namespace NET2.FCL
{	
  [Demo]
  class RessourceDemo 
    {
    public void run()
	    {		
		    GetMailBody();
		    Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
		    GetMailBody();
		    // If no de-AT resources exist, the lookup falls back to the parent culture de and then
		    // to the default resources.
		    Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-AT");
		    GetMailBody();
		    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
		    // The UI culture stays en-GB after run returns, which affects later code on the same
		    // thread.
		    GetMailBody();
	    }
    
    public void GetMailBody()
    {
      string m_MailBody = "";
      string orderMail = "...";
    //Wird ein Bspwert nicht in der Sprache des default-Resource-File gefunden? -> dies wird angezeigt:
      Demo.Print("Aktuelle Sprache: " + Thread.CurrentThread.CurrentUICulture);
      Demo.Print("Übergeordnete Sprache: " + Thread.CurrentThread.CurrentUICulture.Parent);

        // get mail text from resource file
      ResourceManager resourceMail = new ResourceManager("N2C_CS.MailTexte", 
					Assembly.GetExecutingAssembly());
      // Key lookups ignore case, so "hello" finds the same entry as "Hello".
      resourceMail.IgnoreCase = true;
	  
	  
      // A key that is missing from every resource set makes GetString return null, which the
      // concatenation turns into an empty line.
      m_MailBody = resourceMail.GetString("Hello")+ "\n" +
		  resourceMail.GetString("ConfirmationBody")+ "\n" +
  		  orderMail + "\n" +
		  resourceMail.GetString("ThankYou")+ "\n" +
		  resourceMail.GetString("Goodbye")+ "\n";
		  
      resourceMail.ReleaseAllResources();
      
      Demo.Print(m_MailBody);
    }

  }
}
