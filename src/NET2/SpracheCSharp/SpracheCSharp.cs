/*
 * Shows the gain from generics when pairing players. The fixed classes need one type per
 * combination, and the object-based pair accepts anything without type checks. The generic pair
 * accepts any two types. The constrained generic requires both types to derive from Mensch and
 * have a parameterless constructor, so Name can be read without a cast.
 */
using System;
using de.ZentaVia.DemoViewer;

//---------------------------------------------
//DEMO-Klasse: Sprache C#, Generics
//---------------------------------------------

namespace NET2.SpracheCSharp
{
	public class Mensch
	{
		public string Name;
	}

	public class Mann : Mensch
	{
		public Mann(string Name)
		{
			this.Name = Name;
		}
	}

	public class Frau : Mensch
	{
		public Frau(string Name)
		{
			this.Name = Name;
		}
	}

	public class DoppelFrauen
	{
		public Frau Spieler1;
		public Frau Spieler2;
	}

	public class DoppelMänner
	{
		public Mann Spieler1;
		public Mann Spieler2;
	}

	public class DoppelGemischt
	{
		public Frau Spieler1;
		public Mann Spieler2;
	}

	/// <summary>
	/// Holds any two players as object, so a caller must cast to reach Name.
	/// </summary>
	public class DoppelAllgemein
	{
		public object Spieler1;
		public object Spieler2;
	}

	public class Doppel<SpielerTyp1, SpielerTyp2>
	{
		public SpielerTyp1 Spieler1;
		public SpielerTyp2 Spieler2;

		public Doppel(SpielerTyp1 Spieler1, SpielerTyp2 Spieler2)
		{
			this.Spieler1 = Spieler1;
			this.Spieler2 = Spieler2;

			// A pair counts as mixed when the runtime type names differ: two Mann objects are
			// same-sex, while Frau with Mann is mixed; a null player makes GetType throw here.
			if (Spieler1.GetType().ToString() != Spieler2.GetType().ToString())
				Demo.Print("Neues Gemischtes Doppelt!");
			else
				Demo.Print("Neues Gleichgeschlechtliches Doppel!");

			// The "as" cast yields null for types not derived from Mensch; those print themselves
			// instead of a Name.
			Console.WriteLine("Spieler 1 = " + (Spieler1 is Mensch ? (Spieler1 as Mensch).Name : Spieler1.ToString()) + "(" + Spieler1.GetType().ToString() + ")");
			Console.WriteLine("Spieler 2 = " + (Spieler2 is Mensch ? (Spieler2 as Mensch).Name : Spieler2.ToString()) + "(" + Spieler2.GetType().ToString() + ")");
		}
	}

	public class Doppel_MitConstraint<SpielerTyp1, SpielerTyp2>
		where SpielerTyp1 : Mensch, new()
		where SpielerTyp2 : Mensch, new()
	{
		public SpielerTyp1 Spieler1;
		public SpielerTyp2 Spieler2;

		public Doppel_MitConstraint(SpielerTyp1 Spieler1, SpielerTyp2 Spieler2)
		{
			this.Spieler1 = Spieler1;
			this.Spieler2 = Spieler2;

			if (Spieler1.GetType().ToString() != Spieler2.GetType().ToString())
				Demo.Print("Neues Gemischtes Doppelt!");
			else
				Demo.Print("Neues Gleichgeschlechtliches Doppel!");

			// The Mensch constraint lets Name be read directly, without the is/as test used in
			// Doppel.
			Console.WriteLine("Spieler 1 = " + Spieler1.Name + "(" + Spieler1.GetType().ToString() + ")");
			Console.WriteLine("Spieler 2 = " + Spieler2.Name + "(" + Spieler2.GetType().ToString() + ")");
		}
	}

}
