/*
 * Small text helpers: the character a WinForms key types, a lowercase hex MD5 digest of a UTF-8
 * string, and separator-based access to the n-th word and the word count.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

public class Tekstowe
{
    public static char GetCharFromKeyEventArgs(KeyEventArgs aa)
    {
        // KeyData includes modifier bits, which the char cast in GetCharFromKeys drops by
        // truncation; e.g. Keys.A gives 'A', lowered to 'a' when Shift is not held.
        char result = GetCharFromKeys(aa.KeyData);

        if (!aa.Shift)
            result = Char.ToLower(result);

        return result;
    }

    public static char GetCharFromKeys(Keys keyData)
    {
        char result;
        switch (keyData)
        {
            case Keys.Add:
            case Keys.Oemplus:
                result = '+';
                break;
            case Keys.Subtract:
            case Keys.OemMinus:
                result = '-';
                break;
            case Keys.LButton | Keys.RButton | Keys.MButton | Keys.Back | Keys.ShiftKey | Keys.Space | Keys.F17 | Keys.Shift:
                result = '?';
                break;
            case Keys.Divide:
            case Keys.OemQuestion:
                result = '/';
                break;
            case Keys.F2:
                result = '\0';
                break;
            default:
                // Both keys yield the first character of the current culture's currency decimal
                // separator, e.g. '.' under en-US.
                if (keyData == Keys.Decimal || keyData == Keys.Oemcomma)
                {
                    result = NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator[0];
                }
                else if (96 <= (int)keyData && 105 >= (int)keyData)
                {
                    result = (char)(int)(keyData - 48);
                }
                else
                {
                    // Letter and top-row digit key codes equal their ASCII characters, so a plain
                    // cast works for them.
                    result = (char)(int)keyData;
                }
                break;
        }

        return result;
    }

    public static string CalculateMD5(string text)
    {
        // The 16-byte hash becomes 32 hex characters.
        MD5 md5 = new MD5CryptoServiceProvider();
        var textInBytes = Encoding.UTF8.GetBytes(text);
        textInBytes = md5.ComputeHash(textInBytes);

        StringBuilder sb = new StringBuilder(textInBytes.Length * 2);
        foreach (byte b in textInBytes)
        {
            sb.Append(b.ToString("x2").ToLower());
        }
        return sb.ToString();
    }

    public static string DajWyraz(string s, int nrw, char sep)
    {
        // Wrapping in separators puts every word between two of them, so word nrw (from 1) starts
        // after the nrw-th. E.g. "a;b;c", nrw 2: ";a;b;c;", poz1 2, poz2 4, returns "b".
        s += sep;
        s = sep + s;
        int poz1 = SearchForSeparator(s, sep, 0, nrw);
        // 0 means not found, but index 0 is also the leading separator, so it is accepted only for
        // word 1; a missing word gives an empty string.
        if (poz1 == 0 && nrw != 1)
            return string.Empty;
        int poz2 = SearchForSeparator(s, sep, poz1 + 1, 1);

        if (poz2 == 0)
            return string.Empty;
        return s.Substring(poz1 + 1, poz2 - poz1 - 1);
    }

    private static int SearchForSeparator(string s, char sep, int start, int nr_sep)
    {
        // Counts separators from start and returns the index of the nr_sep-th, or 0 if there are
        // fewer.
        int Licznik = 0;
        for (int k = start; k < s.Length; k++)
        {
            if (s[k] == sep)
            {
                Licznik++;
                if (Licznik == nr_sep)
                    return k;
            }
        }
        return 0;
    }

    public static int DajLiczbeWyrazow(string s, char sep)
    {
        int ile = 0;

        if (s == null)
            return 0;

        switch (s)
        {
            case "":
                return 0;
            default:
                // Starts at index 1, so a leading separator is not counted; the last-character
                // check adds one unless the string ends with a separator. "a;b;c" gives 3, "a;b;"
                // gives 2, "a;;b" gives 3.
                for (int i = 1; i < s.Length; i++)
                {
                    if (s[i] == sep)
                        ile++;
                }
                if (s[s.Length - 1] != sep)
                    ile++;
                break;
        }
        return ile;
    }
}
