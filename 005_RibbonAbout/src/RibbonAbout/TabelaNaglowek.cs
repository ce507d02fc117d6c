/*
 * Models a multi-row table header as rows of cells and computes layout sizes from them: a row's
 * top offset, the height of a cell spanning several rows, the total height, and the width of the
 * widest row. The lists wiersze and szerokosci_kolumn have no initialiser, so they must be
 * assigned before any method or property is used. Heights come from each row's Wysokosc_wiersza
 * (10 by default); widths come from the cells' width fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RibbonAbout
{
	internal class TabelaNaglowek
	{
		public class Wiersz
		{
			public class Kolumna
			{
				public string symbol ="";
				public string opis = "";
				public int width ;
				public int hspan ;
				public int vspan ;
				public bool pionowo;
				public string name = "";
				public string db_value = "";
				public float fontSize = 12;
			}
			public List<Kolumna> kolumny;
			public int Szerokosc_wiersza
			{
				// Sums the cell widths as stored, without regard to spans; this is 0 when the row
				// has no cells.
				get { int szer = 0; foreach(Kolumna k in kolumny) szer +=k.width; return szer; }
			}
			public int Wysokosc_wiersza = 10;
		}
		public List<Wiersz> wiersze;
		public List<int> szerokosci_kolumn;

		/// <summary>
		/// Sums the heights of the rows above. With heights 10, 20 and 15, row 2 gives 30. An index
		/// at or past the row count gives 0.
		/// </summary>
		public int DajPozycjeTop(int numerwiersza)
		{
			int response = 0;
			if(numerwiersza<wiersze.Count)
			{
				for(int i=0;i<numerwiersza;i++)
				{
					response += wiersze[i].Wysokosc_wiersza;
				}
			}
			return response;
		}
		/// <summary>
		/// The hspan argument counts rows covered, starting at numer_wiersza. A value of 0 or less
		/// gives 0, and 1 or the last row gives that row's own height. Otherwise the count stops at
		/// the last row: with heights 10, 20, 15 and 25, row 1 with hspan 5 gives 20+15+25 = 60. An
		/// index outside the list throws.
		/// </summary>
		public int DajWysokoscKolumny(int hspan, int numer_wiersza)
		{
			int response = 0;
			if(hspan<=0) return 0;
			if(hspan==1|| numer_wiersza> wiersze.Count-2)  return wiersze[numer_wiersza].Wysokosc_wiersza;
			else
			{
				int last_wiersz = numer_wiersza+hspan <= wiersze.Count ? numer_wiersza+hspan : wiersze.Count;
				for(int i=numer_wiersza; i < last_wiersz; i++)
					response += wiersze[i].Wysokosc_wiersza;
			}
			return response;
		}
		public int Wysokosc
		{
			get { int wys = 0; foreach(Wiersz w in wiersze) wys +=w.Wysokosc_wiersza; return wys; }
		}
		public int Szerokosc
		{
			// Reports the widest row rather than a total, and 0 when there are no rows.
			get { int szer = 0; foreach(Wiersz w in wiersze) { int wysz = w.Szerokosc_wiersza; if(szer<wysz) szer=wysz; }; return szer; }
		}
	}
}
