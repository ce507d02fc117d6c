/*
 * Models a multi-row table header as rows of columns and derives layout from their sizes: a row's
 * top offset, the height of a cell spanning several rows, the total height as the sum of row
 * heights and the total width as the widest row. The constructors never create the lists, so
 * wiersze and kolumny must be assigned before any of these members is used.
 */
using System.Collections.Generic;

internal class TabelaNaglowek
{
    public class Wiersz
    {
        public class Kolumna
        {
            public int width;
            public int hspan;
            public int vspan;
            public bool pionowo;
            public string symbol = "";
            public string opis = "";
            public string name = "";
            public string db_value = "";

            public float fontSize = 12;

            public Kolumna()
            {

            }
        }

        public List<Kolumna> kolumny;
        /// <summary>
        /// A row's width is the sum of its column widths.
        /// </summary>
        public int Szerokosc_wiersza
        {
            get
            {
                int result = 0;
                foreach (Kolumna kolumna in kolumny)
                {
                    result += kolumna.width;
                }
                return result;
            }
        }
        public int Wysokosc_wiersza;

        public Wiersz()
        {
            // New rows default to a height of 10.
            Wysokosc_wiersza = 10;
        }
    }
    public List<Wiersz> wiersze;
    public List<int> szerokosci_kolumn;
    /// <summary>
    /// Sums the heights of the rows above; with heights 10, 20, 15 and numerwiersza 2 it returns
    /// 30. An index past the end returns 0 instead of throwing.
    /// </summary>
    public int DajPozycjeTop(int numerwiersza)
    {
        int PozTop = 0;
        if (numerwiersza < wiersze.Count)
        {
            for (int i = 0; i < numerwiersza; i++)
            {
                PozTop += wiersze[i].Wysokosc_wiersza;
            }
        }
        return PozTop;
    }

    public int DajWysokoscKolumny(int hspan, int numer_wiersza)
    {
        int result = 0;

        if (hspan <= 0)
            return 0;

        // A span of 1, or the last row, gives the row's own height; an index past the end throws
        // here.
        if (hspan == 1 || numer_wiersza > wiersze.Count - 2)
            return wiersze[numer_wiersza].Wysokosc_wiersza;

        //Sumuj wysokosc wszystkich wierszy jezeli hspan>1
        int count_tmp;
        // The span is clipped at the last row: heights 10, 20, 15, row 0, span 5 sums all three to
        // 45.
        if ((numer_wiersza + hspan) <= wiersze.Count)
            count_tmp = (numer_wiersza + hspan);
        else
            count_tmp = wiersze.Count;
        for (int i = numer_wiersza; i < count_tmp; i++)
        {
            result += wiersze[i].Wysokosc_wiersza;
        }
        return result;
    }

    public int Wysokosc
    {
        get
        {
            int result = 0;
            foreach (Wiersz wiersz in wiersze)
            {
                result += wiersz.Wysokosc_wiersza;
            }
            return result;
        }
    }

    public int Szerokosc
    {
        get
        {
            int result = 0;
            // Width is that of the widest row, not a sum over rows.
            foreach (Wiersz wiersz in wiersze)
            {
                int width = wiersz.Szerokosc_wiersza;
                if (width > result)
                    result = width;
            }
            return result;
        }
    }
}
