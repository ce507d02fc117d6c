using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// ustawienia aplikacji (ustawienia per użytkownik). 
/// </summary>
/// <remarks>
/// <para>
/// Klasa dziedziczy w sposób publiczny interfejs
/// </para>
/// </remarks>
internal class defaultSetting : IDisposable
{
    public static string GenerateFilesettingName()
    {
        return "setting" + Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".xml";
    }

    /// <summary>
    /// Lokalizacja pliku
    /// </summary>
    public enum Directory
    {
        Application = 0,      // zwykła lokalizacja aplikacji
        AllUser = 1,          // ogólnodostępny folder dla wszystkicyh użytkowników
        CurrentUser = 2,      // ogólnodostępny folder dla użytkownika na którym pracuje program
    }
    Napisy plikXML;

    private string section = "default";
    private string plik = "";

    /// <summary>
    /// Domyślne ustawienia oraz obsługa pliku XML.
    /// </summary>
    public defaultSetting() : this(Directory.Application)
    {
    }

    public defaultSetting(string customFile)
    {
        plik = customFile;
        plikXML = new Napisy(plik, true);
    }

    protected static string GeneratePath(Directory lokalizacja)
    {
        string path = "";
        switch (lokalizacja)
        {
            case Directory.AllUser:
                path = Path.GetFullPath(Path.Combine(Application.CommonAppDataPath, "..")) + Path.DirectorySeparatorChar;
                break;
            case Directory.CurrentUser:
                path = Path.GetFullPath(Path.Combine(Application.UserAppDataPath, "..")) + Path.DirectorySeparatorChar;
                break;
            case Directory.Application:
            default:
                path = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar;
                break;
        }
        return path;
    }

    public defaultSetting(Directory lokalziacja)
    {
        plik = GeneratePath(lokalziacja) + GenerateFilesettingName();
        plikXML = new Napisy(plik, true);
    }

    internal static string fileLocalisation(Directory lokalziacja)
    {
        return GeneratePath(lokalziacja) + GenerateFilesettingName();
    }

    /// <summary>
    /// General delete function - deletes section <paramref name="name"/> from <see cref="section"/>
    /// </summary>
    /// <param name="name">name of section</param>
    protected void Delete(string name)
    {
        plikXML.DeletePoleWSekcji(section, name);
    }

    /// <summary>
    /// Ogólna funkcja ustawiająca dane w pliku, zapisuje w <paramref name="name"/>
    /// <paramref name="value"/> danych
    /// </summary>
    /// <param name="name">nazwa zmiennej</param>
    /// <param name="value">wartośc zmiennej typu <see cref="string"/></param>
    protected void Set(string name, string value)
    {
        plikXML.WriteString(section, name, value);
    }

    /// <summary>
    /// Ogólna funkcja ustawiająca dane w pliku, zapisuje w <paramref name="name"/>
    /// <paramref name="value"/> danych
    /// </summary>
    /// <param name="name">nazwa zmiennej</param>
    /// <param name="value">wartośc zmiennej typu int</param>
    protected void Set(string name, int value)
    {
        Set(name, value.ToString());
    }

    /// <summary>
    /// Ogólna funkcja ustawiająca dane w pliku, zapisuje w <paramref name="name"/>
    /// <paramref name="value"/> danych
    /// </summary>
    /// <param name="name">nazwa zmiennej</param>
    /// <param name="value">wartośc zmiennej typu double</param>
    protected void Set(string name, double value)
    {
        Set(name, value.ToString());
    }

    /// <summary>
    /// Ogólna funkcja ustawiająca dane w pliku, zapisuje w <paramref name="name"/>
    /// <paramref name="value"/> danych
    /// </summary>
    /// <param name="name">nazwa zmiennej</param>
    /// <param name="value">wartośc zmiennej typu float</param>
    protected void Set(string name, float value)
    {
        Set(name, value.ToString());
    }

    /// <summary>
    /// Ogólna funkcja ustawiająca dane w pliku, zapisuje w <paramref name="name"/>
    /// <paramref name="value"/> danych
    /// </summary>
    /// <param name="name">nazwa zmiennej</param>
    /// <param name="value">wartośc zmiennej typu bool</param>
    protected void Set(string name, bool value)
    {
        Set(name, value.ToString());
    }

    /// <summary>
    /// Ogólna funkcja ustawiająca dane w pliku, zapisuje w <paramref name="name"/>
    /// <paramref name="value"/> danych
    /// </summary>
    /// <param name="name">nazwa zmiennej</param>
    /// <param name="value">wartośc zmiennej typu Dictionary</param>
    protected void Set(string name, Dictionary<string, string> value)
    {
        if (value != null && value.Count > 0)
        {
            foreach (var key in value.Keys)
            {
                plikXML.WriteExString(section, name, key, value[key]);
            }
        }
    }


    /// <summary>
    /// Ogólna funkcja pobierająca wartość w parametrze <paramref name="name"/> zapisaną na dysku.
    /// </summary>
    /// <param name="name">nazwa zmiennej do pobrania</param>
    /// <param name="keyAndDefalutValue">wartośc domyślna</param>
    /// <returns>wartość zmiennej</returns>
    protected Dictionary<string, string> Get(string name, Dictionary<string, string> keyAndDefalutValue)
    {
        Dictionary<string, string> result = new Dictionary<string, string>();
        foreach (var key in keyAndDefalutValue.Keys)
        {
            string defaultValue;
            if (name == "ReportStyleTableDetails" && keyAndDefalutValue[key].StartsWith("=IIf"))
            {
                string defaultValueBefore = null, defaultValueAfter = null;
                defaultValue = keyAndDefalutValue[key];
                switch (key)
                {
                    case "Color":
                        defaultValueBefore = plikXML.ReadStringExactValue(section, name, key + "_0", "Black");
                        defaultValueAfter = plikXML.ReadStringExactValue(section, name, key + "_1", "Red");
                        break;
                    case "FontWeight":
                        defaultValueBefore = plikXML.ReadStringExactValue(section, name, key + "_0", "Normal");
                        defaultValueAfter = plikXML.ReadStringExactValue(section, name, key + "_1", "Normal");
                        break;
                    case "FontStyle":
                        defaultValueBefore = plikXML.ReadStringExactValue(section, name, key + "_0", "Normal");
                        defaultValueAfter = plikXML.ReadStringExactValue(section, name, key + "_1", "Normal");
                        break;
                }
                if (defaultValueBefore != null && defaultValueAfter != null)
                {
                    result.Add(key, defaultValue.Replace("%STYL_0%", defaultValueBefore).Replace("%STYL_1%", defaultValueAfter));
                }
            }
            else
            {
                defaultValue = plikXML.ReadStringExactValue(section, name, key, keyAndDefalutValue[key]);
                result.Add(key, defaultValue);
            }
        }
        return result;
    }


    /// <summary>
    /// Ogólna funkcja pobierająca wartość w parametrze <paramref name="name"/> zapisaną na dysku.
    /// </summary>
    /// <param name="name">nazwa zmiennej do pobrania</param>
    /// <param name="defaultValue">wartośc domyślna</param>
    /// <returns>wartość zmiennej</returns>
    protected string Get(string name, string defaultValue)
    {
        return plikXML.ReadString(section, name, defaultValue, false);
    }

    /// <summary>
    /// Ogólna funkcja pobierająca wartość w parametrze <paramref name="name"/> zapisaną na dysku.
    /// </summary>
    /// <param name="name">nazwa zmiennej do pobrania</param>
    /// <param name="defaultValue">wartośc domyślna</param>
    /// <param name="format">przekazywane do odczytu z pliku</param>
    /// <returns>wartość zmiennej</returns>
    protected string Get(string name, string defaultValue, bool format)
    {
        return plikXML.ReadString(section, name, defaultValue, format);
    }

    /// <summary>
    /// Ogólna funkcja pobierająca wartość w parametrze <paramref name="name"/> zapisaną na dysku.
    /// </summary>
    /// <param name="name">nazwa zmiennej do pobrania</param>
    /// <param name="defaultValue">wartośc domyślna</param>
    /// <returns>wartość zmiennej</returns>
    protected int Get(string name, int defaultValue)
    {
        int result;
        if (Int32.TryParse(Get(name, ""), out result))
            return result;
        return defaultValue;
    }

    /// <summary>
    /// Ogólna funkcja pobierająca wartość w parametrze <paramref name="name"/> zapisaną na dysku.
    /// </summary>
    /// <param name="name">nazwa zmiennej do pobrania</param>
    /// <param name="defaultValue">wartośc domyślna</param>
    /// <returns>wartość zmiennej</returns>
    protected double Get(string name, double defaultValue)
    {
        double result;
        if (Double.TryParse(Get(name, ""), out result))
            return result;
        return defaultValue;
    }

    /// <summary>
    /// Ogólna funkcja pobierająca wartość w parametrze <paramref name="name"/> zapisaną na dysku.
    /// </summary>
    /// <param name="name">nazwa zmiennej do pobrania</param>
    /// <param name="defaultValue">wartośc domyślna</param>
    /// <returns>wartość zmiennej</returns>
    protected float Get(string name, float defaultValue)
    {
        float result;
        if (float.TryParse(Get(name, ""), out result))
            return result;
        return defaultValue;
    }

    /// <summary>
    /// Ogólna funkcja pobierająca wartość w parametrze <paramref name="name"/> zapisaną na dysku.
    /// </summary>
    /// <param name="name">nazwa zmiennej do pobrania</param>
    /// <param name="defaultValue">wartośc domyślna</param>
    /// <returns>wartość zmiennej</returns>
    protected bool Get(string name, bool defaultValue)
    {
        bool result;
        if (Boolean.TryParse(Get(name, ""), out result))
            return result;
        return defaultValue;
    }

    public Dictionary<string, string> GetAllValues(string section, string field)
    {
        return plikXML.ReadeAllValues(section, field);
    }

    public Dictionary<string, string> GetAllValues(string field)
    {
        return plikXML.ReadeAllValues(field);
    }

    public void SetAllValues(string section, string field, List<string> values)
    {
        plikXML.WriteAllValues(section, field, values);
    }

    public void SetAllValues(string field, List<string> values)
    {
        plikXML.WriteAllValues(field, values, true);
    }

    /// <summary>
    /// zapisuje opcje
    /// </summary>
    public virtual void Save()
    {
        bool czyNowyPlik = !File.Exists(plik);
        plikXML.Save();
        if (czyNowyPlik)
            ApplicationDataAndAccesInSystem.SetFileAttributes(plik);
    }

    /// <inheritdoc/>
    public virtual void Dispose()
    {
        if (plikXML != null)
        {
            Save();
            plikXML = null;
        }
    }
}
