/*
 * Turns displayed measurement text such as "12,5 mA" into a number in the unprefixed unit plus a
 * unit symbol. Special markers are checked first: empty text, "---" and overflow symbols each give
 * a fixed result. Then signs are removed, a space is forced between the number and the unit if
 * needed, and a one-letter prefix is changed into a power-of-ten multiplier.
 */
using System;

namespace LanteNo
{
    public static class ValueOperation
    {
        public static bool DajWartoscWJednostcePodstawowej(string wartosc, out double liczba, out string jednostka)
        {
            try
            {
                // Empty text returns double.Epsilon with false, which lets callers tell it apart
                // from "---", which returns NaN.
                if (wartosc == null || wartosc.Length == 0)
                {
                    liczba = double.Epsilon;
                    jednostka = "";
                    return false;
                }

                if (wartosc.Trim() == "---")
                {
                    liczba = double.NaN;
                    jednostka = "";
                    return false;
                }

                // Overflow markers count as a successful parse with positive infinity and no unit.
                if (wartosc.IndexOf("OFL") > -1 || wartosc.IndexOf('∞') > -1 || wartosc.IndexOf(double.PositiveInfinity.ToString()) > -1)
                {
                    liczba = double.PositiveInfinity;
                    jednostka = "";
                    return true;
                }

                double mnoznik = 1.0;
                jednostka = "";
                wartosc = wartosc.Replace("Ohm", "Ω");
                wartosc = wartosc.Replace('Ω', 'Ω');
                // Every plus, minus and comparison sign is removed anywhere in the text, so "-5 V"
                // is returned as 5.
                wartosc = wartosc.Replace("+", null); //to jest istotne, wysoki priorytet!
                wartosc = wartosc.Replace("-", null); //istotny oddzielony od poprzedniego ponieważ + i - występują w cosfi czteroprzewodowym
                wartosc = wartosc.Replace(">", null); //to jest istotne, wysoki priorytet!
                wartosc = wartosc.Replace("<", null); //to jest istotne, wysoki priorytet!
                wartosc = wartosc.Trim();

                if (wartosc.IndexOf(' ') == -1)
                {
                    //jeżeli jednostka reprezentuje N.C.E. pozbawiamy ją literek i siadamy do obliczeń 
                    double da_sie; //jednorazowo zostanie uzupełnione poniżej - procedura TryParse w poniższej pętli jest tylko w celu sprawdzenia czy ciąg znaków ma liczbę w środku
                    string liczbaZGlowami = wartosc; //Probowałem w taki sposób:  wartosc = wartosc.Insert(wartosc.Length - 2, " "); ale w przypadku kątów (wartości z minutami i sekundami posiadają podwójny znak '"') prowadziło to do błędu, dlatego robie na siłe z możliwościami 0,1,2
                    // Tries inserting a space 0, 1 and 2 characters from the end until the first
                    // part parses. For "10mA", "10mA" and "10m" both fail, so the text becomes "10
                    // mA".
                    for (int i = 0; i < 3; i++)
                    {
                        if (i > 0)
                            liczbaZGlowami = wartosc.Insert(wartosc.Length - i, " ");
                        if (double.TryParse((liczbaZGlowami.Split(' '))[0], out da_sie))
                        {
                            wartosc = liczbaZGlowami; //początkowa wartość string wartosc zostaje zastąpiona nowym ciągiem znaków o ile możliwe jest uzyskanie int z pierwotnego ciągu
                            break;
                        }
                    }
                }

                string[] tablica = wartosc.Split(' ');
                string tekstZLiczba = "0";
                string tekstZPodspecyfikacjaJednostki = "";
                if (tablica.Length >= 1)
                    tekstZLiczba = tablica[0].Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator).Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
                if (tablica.Length >= 2)
                    tekstZPodspecyfikacjaJednostki = tablica[1];
                // A number that does not parse becomes 0, but the method can still return true.
                if (!double.TryParse(tekstZLiczba, out liczba))
                    liczba = 0.0;
                if (tekstZPodspecyfikacjaJednostki.Length > 0)
                {
                    // The unit is chosen from the last character; "VA" can only be caught by the
                    // EndsWith check below. The unit is then removed, so that only the prefix is
                    // left.
                    switch (tekstZPodspecyfikacjaJednostki[tekstZPodspecyfikacjaJednostki.Length - 1].ToString())
                    {
                        case "A": jednostka = "A"; break;
                        case "V": jednostka = "V"; break;
                        case "VA": jednostka = "VA"; break;
                        case "Ω": jednostka = "Ω"; break;
                        case "s": jednostka = "s"; break;
                    }
                    if (tekstZPodspecyfikacjaJednostki.EndsWith("VA", StringComparison.Ordinal))
                        jednostka = "VA";
                    if (jednostka.Length > 0)
                        tekstZPodspecyfikacjaJednostki = tekstZPodspecyfikacjaJednostki.Replace(jednostka, null);
                    // Only a single remaining character is read as a prefix; for example "mA"
                    // leaves "m", so "10 mA" gives 0.01 with unit "A". Longer or unknown leftovers
                    // mean a multiplier of 1.
                    switch (tekstZPodspecyfikacjaJednostki.Length)
                    {
                        case 1:
                            switch (tekstZPodspecyfikacjaJednostki[0])
                            {
                                case 'p': mnoznik = Math.Pow(10.0, -12); break;
                                case 'n': mnoznik = Math.Pow(10.0, -9); break;
                                case 'μ': mnoznik = Math.Pow(10.0, -6); break;
                                case 'm': mnoznik = Math.Pow(10.0, -3); break;
                                case 'k': mnoznik = Math.Pow(10.0, 3); break;
                                case 'M': mnoznik = Math.Pow(10.0, 6); break;
                                case 'G': mnoznik = Math.Pow(10.0, 9); break;
                                default: mnoznik = Math.Pow(10.0, 0); break;
                            }
                            break;
                        default:
                            mnoznik = Math.Pow(10.0, 0);
                            break;
                    }
                }
                liczba *= mnoznik;
                // A result that overflows to infinity after scaling is reported as failure with 0,
                // unlike the OFL marker above.
                if (Double.IsInfinity(liczba))
                {
                    liczba = 0.0;
                    jednostka = "";
                    return false;
                }
                else
                    return true;
            }
            catch
            {
                liczba = 0.0;
                jednostka = "";
                return false;
            }
        }
    }
}
