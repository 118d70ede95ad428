using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using de.ZentaVia.DemoViewer;

namespace NET2.SpracheCSharp
{
    [Demo]
    public class GenerischeKlasse_demo
    {
	/// <summary>
	/// Subclassing gives the closed type a short name. Unlike a using alias it is a distinct type,
	/// so a plain LinkedList&lt;Mann&gt; cannot be assigned to it.
	/// </summary>
	private class MenschList : LinkedList<Mensch> {}
	private class MaennerListe : LinkedList<Mann> {}

#pragma warning disable 169    
        public void run()
        {
            // ----------------------------------------------------------------------
	   // Some People ...
	   Frau merkel = new Frau("Angela Merkel");
	    Frau südmuth = new Frau("Rita Süßmuth");
            
	    Mann schröder = new Mann("Gerhard Schröder");
	    Mann stoiber = new Mann("Edmund Stoiber");
	    Mann fischer = new Mann("Joschka Fischer");

	    // Attention very old fashioned way to store the people ...
	    ArrayList alteListe = new ArrayList();
	    // ArrayList stores object, so any type is accepted and mismatches show up only when an
	    // item is cast back.
	    alteListe.Add(merkel);
	    alteListe.Add(südmuth);
	    alteListe.Add(stoiber);
	    
	    // ----------------------------------------------
	    // New people container ...	  
	    List<Frau> frauenListe = new List<Frau>();	
	    frauenListe.Add(merkel);
	    frauenListe.Add(südmuth);
		    
	    // ----------------------------------------------
	    // dual containers ...

	    // Couple of Man and Woman
	    Doppel<Mann,Frau> hetro = new Doppel<Mann,Frau>(schröder,merkel);
	    // The order of the type arguments fixes the order of the constructor arguments, so here
	    // the woman comes first.
	    Doppel<Frau,Mann> hetro1 = new Doppel<Frau,Mann>(merkel,stoiber);
		
	    // Couple of Man and Man
	    Doppel<Mann,Mann> homo = new Doppel<Mann,Mann>(schröder,stoiber);
		
	    // Couple of Woman and Woman
	    Doppel<Frau, Frau> lesbo = new Doppel<Frau,Frau>(merkel,südmuth);

	    // real generic class
	    DirectoryInfo Ordner =new DirectoryInfo("C:\\");
	    FileInfo Datei =new FileInfo(@"c:\test.txt");
	    // The type arguments need not be related at all, here a folder and a file.
	    Doppel<DirectoryInfo,FileInfo> DirDat = new Doppel<DirectoryInfo,FileInfo>(Ordner,Datei);

	    // ----------------------------------------------
	    // Very old ArrayList - you must cast all items    
	    ArrayList men = new System.Collections.ArrayList();
	    men.Add(schröder);
	    men.Add(stoiber);
	    men.Add(fischer);
	    // The compiler does not stop a Frau from entering this list of men.
	    men.Add(merkel);

	    // New way, you don't have to cast to use the list- Members

	    LinkedList<Mann> eineNeueListeVonLeuten = new LinkedList<Mann>();
	    // AddFirst inserts at the head, so the loop below prints Fischer, Stoiber, Schröder.
	    eineNeueListeVonLeuten.AddFirst(schröder);
	    eineNeueListeVonLeuten.AddFirst(stoiber);
	    eineNeueListeVonLeuten.AddFirst(fischer);
		

	    foreach(Mann l in eineNeueListeVonLeuten)
			Console.WriteLine(l.Name);
	    
	    // The FileInfo constructor does not touch the disk, so the file need not exist.
	    FileInfo file = new FileInfo(@"c:\temp.txt");
	    // Keys are kept sorted (Ausgabe, Eingabe, Protokoll). Add throws ArgumentException on a
	    // duplicate key.
	    SortedDictionary<string, FileInfo> dateiListe = 
		    new SortedDictionary<string, FileInfo>();
	    dateiListe.Add("Protokoll", new FileInfo(@"c:\temp\Protokoll.txt"));
	    dateiListe.Add("Eingabe", new FileInfo(@"c:\temp\Eingabe.txt"));
	    dateiListe.Add("Ausgabe", new FileInfo(@"c:\temp\"));

	    // --------------------------------------------------		
	    // Absolutely unuseless generic List ...
	    List<Mann> maennListe = new List<Mann>();

	    // --------------------------------------------------
	    // customized aliasing...
	    MaennerListe diMaenner = new MaennerListe();
            }
#pragma warning restore 169

    }
}
