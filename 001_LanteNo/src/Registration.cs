/*
 * Holds registration state and the owner details shown in the program, taken either from a Reg
 * record or from placeholder demo values. Initialise must run first: it creates the Reg instance
 * and passes haszWywolania by ref, and later checks pass it again together with the counter
 * NumerWywolania. CheckRegisterData and CheckRegistration read the same newline-separated record
 * of at least eight lines; the first also sets a form's title and the second also stores the
 * address parts. GetFullInfo formats whatever details are set.
 */
using System;

using reg;
using System.Windows.Forms;

internal static class Registration
{
    internal static string UserName;
    internal static string Address;
    /// <summary>
    /// _adres, _zipCode and _city are filled only by CheckRegistration, not by CheckRegisterData.
    /// </summary>
    internal static string _adres;
    internal static string _zipCode;
    internal static string _city;
    internal static string PhoneNumber;
    internal static string Fax;
    internal static string Mail;
    internal static bool Beta;

    /// <summary>
    /// Null until Initialise runs; the check and show methods dereference it and throw if called
    /// before that.
    /// </summary>
    private static Reg Rejestracja;

    static uint programID;
    /// <summary>
    /// Kept with its surrounding spaces for titles; the Dopisek property trims them, giving
    /// "(beta!)".
    /// </summary>
    static string dopisek = "";
    internal static string Dopisek
    {
        get
        {
            return dopisek.Trim();
        }
    }

    static string haszWywolania = "";
    static int NumerWywolania = 1;

    /// <summary>
    /// Starts true and becomes false only after a successful record read.
    /// </summary>
    static bool isDemo = true;
    internal static bool IsDemo
    {
        get
        {
            return isDemo;
        }
    }

    /// <summary>
    /// Each character is lowered by one code point before use as the demo placeholder.
    /// </summary>
    const string rejestracjaDemo = "EFNP";

    /// <summary>
    /// Ładuje stronę rejestracji.
    /// </summary>
    /// <param name="ProgramID">Unikalny not z bazy</param>
    /// <param name="IsBeta">Czy to testowa wersja programu</param>
    /// <param name="langName">Nazwa języka programu</param>
    internal static void Initialise(uint ProgramID, bool IsBeta, string langName)
    {
        Rejestracja = new Reg();

        Beta = IsBeta;
        // dopisek is only ever set and never cleared, so once a beta flag is seen the suffix
        // stays.
        if (Beta)
            dopisek = " (beta!) ";

        programID = ProgramID;

        // The results of a5 and a8 are passed to a1_fast together with the language name and
        // ProductVersion; haszWywolania is passed by ref.
        string haszID = Rejestracja.a5(programID);
        string webAdresWgID = Rejestracja.a8();
        Rejestracja.a1_fast(webAdresWgID, langName, haszID, programID, Application.ProductVersion, ref haszWywolania);
    }

    /// <summary>
    /// Zapytanie o rejestrację - sprawdza w bazie czy rejestracja się zgadza.
    /// Zwraca dane do okienia z rejestracją.
    /// </summary>
    /// <param name="headerText">Tytuł wstawiany do formatki</param>
    internal static void CheckRegisterData(string headerText)
    {
        if (Beta)
            dopisek = " (beta!) ";

        // a7 runs before a3 and again before a4, each time taking the hash and the counter by ref;
        // CheckRegistration keeps the same order.
        Rejestracja.a7(ref haszWywolania, ref NumerWywolania);
        if (Rejestracja.a3(haszWywolania))
        {
            Rejestracja.a7(ref haszWywolania, ref NumerWywolania);
            // Record lines: 0 name, 1 street, 2 and 3 joined with a space, 5 phone, 6 fax, 7 mail.
            // E.g. "A\nB\nC\nD\nE\nF\nG\nH" gives Address "B\nC D". Fewer than eight lines falls
            // through to the demo values.
            string[] daneFirmy = Rejestracja.a4(haszWywolania).Split('\n');
            if (daneFirmy != null && daneFirmy.Length >= 8)
            {
                UserName = daneFirmy[0];
                Address = daneFirmy[1] + "\n" + daneFirmy[2] + " " + daneFirmy[3];
                PhoneNumber = daneFirmy[5];
                Fax = daneFirmy[6];
                Mail = daneFirmy[7];

                // isDemo is cleared only when a form is open and headerText is non-empty; the
                // return below otherwise leaves it as it was. %1% takes product name plus suffix,
                // %2% version, %3% user name.
                if (Application.OpenForms.Count > 0 && !string.IsNullOrEmpty(headerText))
                {
                    Application.OpenForms[0].Text = headerText
                        .Replace("%1%", Application.ProductName + dopisek)
                        .Replace("%2%", Application.ProductVersion)
                        .Replace("%3%", UserName);
                    isDemo = false;
                }

                return;
            }
        }

        //program jest w wersji demo, czyli 
        //wypelnij dane wartościami zaszyfrowanymi
        isDemo = true;

        string tmp = "";
        // Builds the placeholder by lowering each character of rejestracjaDemo by one; it is
        // reused for the name, address and mail.
        for (int i = 0; i < rejestracjaDemo.Length; i++)
        {
            tmp += Convert.ToChar(Convert.ToInt32(rejestracjaDemo[i]) - 1);
        }
        UserName = tmp;

        Address = "ul." + tmp + " 1\n00-00 " + tmp;
        PhoneNumber = "+00 00 000 000";
        Fax = "+00 00 000 000";
        Mail = tmp + "@" + tmp + ".pl";

        if (Application.OpenForms.Count > 0 && !string.IsNullOrEmpty(headerText))
        {
            // When exactly two forms are open and the first is named SplashStart, the title goes
            // on the second form.
            int idx = 0;
            if (Application.OpenForms.Count == 2)
            {
                if (Application.OpenForms[0].Name == "SplashStart")
                {
                    idx = 1;
                }
            }
            Application.OpenForms[idx].Text = headerText
                .Replace("%1%", Application.ProductName + dopisek)
                .Replace("%2%", Application.ProductVersion)
                .Replace("%3%", UserName);
        }
    }

    /// <summary>
    /// Zapytanie o rejestrację - sprawdza w bazie czy rejestracja się zgadza.
    /// Zwraca dane do okienia z rejestracją.
    /// </summary>
    internal static bool CheckRegistration()
    {
        // Same call sequence and parsing as CheckRegisterData without touching the UI; returns
        // true in demo mode and false when registered.
        Rejestracja.a7(ref haszWywolania, ref NumerWywolania);
        if (Rejestracja.a3(haszWywolania))
        {
            Rejestracja.a7(ref haszWywolania, ref NumerWywolania);
            string[] daneFirmy = Rejestracja.a4(haszWywolania).Split('\n');
            if (daneFirmy != null && daneFirmy.Length >= 8)
            {
                UserName = daneFirmy[0];
                Address = daneFirmy[1] + "\n" + daneFirmy[2] + " " + daneFirmy[3];
                _adres = daneFirmy[1];
                _zipCode = daneFirmy[2];
                _city = daneFirmy[3];
                PhoneNumber = daneFirmy[5];
                Fax = daneFirmy[6];
                Mail = daneFirmy[7];
                isDemo = false;

                return isDemo;
            }
        }

        //program jest w wersji demo, czyli 
        //wypelnij dane wartościami zaszyfrowanymi
        isDemo = true;

        string tmp = "";
        for (int i = 0; i < rejestracjaDemo.Length; i++)
        {
            tmp += Convert.ToChar(Convert.ToInt32(rejestracjaDemo[i]) - 1);
        }
        UserName = tmp;

        Address = "ul." + tmp + " 1\n00-00 " + tmp;
        PhoneNumber = "+00 00 000 000";
        Fax = "+00 00 000 000";
        Mail = tmp + "@" + tmp + ".pl";

        return isDemo;
    }

    /// <summary>
    /// Wyświetla podgląd strony rejestracji.
    /// </summary>
    internal static void ShowRegistrationForm()
    {
        Rejestracja.a7(ref haszWywolania, ref NumerWywolania);
        // After a2, CheckRegistration reloads the fields and the demo flag.
        string wsk = Rejestracja.a2(haszWywolania);

        CheckRegistration();
    }

    internal static string GetFullInfo()
    {
        string result = "";
        result += UserName;
        result += "\n" + Address;
        // Phone, fax and mail lines are left out when empty; name and address are always added.
        // Below OS major version 6 the phone uses a text label, otherwise the ☎ sign.
        if (!string.IsNullOrEmpty(PhoneNumber))
        {
            if (Environment.OSVersion.Version.Major < 6)
                result += "\ntel.:" + PhoneNumber;
            else
                result += "\n☎" + PhoneNumber;
        }
        if (!string.IsNullOrEmpty(Fax))
            result += "\nFax:" + Fax;
        if (!string.IsNullOrEmpty(Mail))
            result += "\ne-mail:" + Mail;

        return result;
    }
}
