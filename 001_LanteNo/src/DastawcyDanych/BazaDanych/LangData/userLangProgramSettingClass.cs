/*
 * Per-language store of default protocol settings in an SQLite key-value table, filled from the
 * ProtocolDefault section of the given settings XML. The constructor calls Load and calls
 * ClearSetting when the stored version is lower than the section's version attribute.
 * FillDefaultSetting writes one key per column attribute and a column list per table, then stamps
 * the version. Read methods return key/value tables for all settings or for one protocol table, or
 * a single general value under the THIS. prefix.
 */
using LanteNo.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Xml;

namespace LanteNo.DastawcyDanych.BazaDanych.LangData
{
    /// <summary>
    /// Domyślne ustawienia protokołu dla wybranego języka (plik setting[exe].db w katalogu języka, tabela Settings_SrePlus).
    /// Wypełniane z sekcji ProtocolDefault pliku programSetting.xml: &lt;Tabela&gt;&lt;Kolumna typ="" visible="" width="" .../&gt;&lt;/Tabela&gt;
    /// daje klucze Tabela.Kolumna.atrybut i Tabela..ColumnList (kolumny w kolejności wyświetlania).
    /// </summary>
    internal class userLangProgramSettingClass : defaultSettingSQLite1
    {
        internal enum settingElement
        {
            protocolTitle
        }

        /// <summary>
        /// Prefix for general settings read through GetValue(settingElement), giving keys such as
        /// THIS.protocolTitle.
        /// </summary>
        private const string popularelementKey = "THIS.";
        /// <summary>
        /// Key that holds the version of the stored defaults; GetAllDefaultSetting leaves it out.
        /// </summary>
        private const string versionKey = "VersionSettin";
        private const string sekcja = "ProtocolDefault";
        private readonly Napisy _defaultSetting;

        internal userLangProgramSettingClass(string katalogDanychLang, Napisy defaultSetting) : base(false, katalogDanychLang, true)
        {
            _defaultSetting = defaultSetting;
            Load();
            //nowsza wersja ustawień w programie: wczytaj je od nowa
            if (VersionSettin < WersjaWzorca())
            {
                ClearSetting();
            }
        }

        /// <summary>
        /// Wersja ustawień domyślnych zapisanych w bazie
        /// </summary>
        internal int VersionSettin
        {
            get
            {
                OpenSQLConnection();
                // A missing version reads as 0, so any template with a positive version makes the
                // constructor clear the store.
                return GetIntValue(versionKey, 0);
            }
        }

        private XmlNode Wzorzec()
        {
            // Null when no defaults object was given or it has no ProtocolDefault section.
            return _defaultSetting != null && _defaultSetting.ExistsSection(sekcja) ? _defaultSetting.ZwrocNode(sekcja) : null;
        }

        private int WersjaWzorca()
        {
            // A missing node, a missing attribute or a non-numeric value gives 0, because TryParse
            // yields 0 when it fails.
            int.TryParse(Wzorzec()?.Attributes["version"]?.Value, out int wersja);
            return wersja;
        }

        /// <summary>
        /// Wypełnia bazę ustawieniami tabel z programSetting.xml
        /// </summary>
        internal override void FillDefaultSetting()
        {
            XmlNode wzorzec = Wzorzec();
            // Without the section nothing is written, not even the version key.
            if (wzorzec == null)
                return;
            // All keys are written in one transaction, which ends after the version stamp.
            TransactionStart();
            foreach (XmlNode tabela in wzorzec.ChildNodes)
            {
                // Comments and text nodes between elements are skipped.
                if (tabela.NodeType != XmlNodeType.Element)
                    continue;
                List<string> kolumny = new List<string>();
                foreach (XmlNode kolumna in tabela.ChildNodes)
                {
                    if (kolumna.NodeType != XmlNodeType.Element)
                        continue;
                    kolumny.Add(kolumna.Name);
                    foreach (XmlAttribute atrybut in kolumna.Attributes)
                        AddValue(tabela.Name + "." + kolumna.Name + "." + atrybut.Name, atrybut.Value);
                }
                // Column names are joined with newlines in document order, for example
                // T..ColumnList = K1\nK2; the empty middle part keeps this key apart from the
                // column attribute keys.
                AddValue(tabela.Name + "..ColumnList", string.Join("\n", kolumny));
            }
            SetValue(versionKey, WersjaWzorca().ToString());
            TransactionStop();
        }

        /// <summary>
        /// Wszystkie ustawienia domyślne (SET_Key, SET_Value) bez numeru wersji
        /// </summary>
        internal DataTable GetAllDefaultSetting()
        {
            // Returns null if the query fails; the error is logged.
            return Wczytaj("SELECT `SET_Key`,`SET_Value` FROM `" + tableName + "` WHERE `SET_Key`<>@SET_Key", versionKey);
        }

        /// <summary>
        /// Ustawienia domyślne (SET_Key, SET_Value) jednej tabeli protokołu
        /// </summary>
        internal DataTable GetDefaultSettingForTable(TableAndElements tabela)
        {
            // The pattern of the table name, a dot and % matches every key of that table,
            // including its ..ColumnList key.
            return Wczytaj("SELECT `SET_Key`,`SET_Value` FROM `" + tableName + "` WHERE `SET_Key` LIKE @SET_Key", tabela.ToString() + ".%");
        }

        private DataTable Wczytaj(string polecenie, string klucz)
        {
            try
            {
                OpenSQLConnection();
                using (SQLiteCommand command = new SQLiteCommand(polecenie, _connection))
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(command))
                {
                    command.Parameters.AddWithValue("@SET_Key", klucz);
                    DataTable dane = new DataTable();
                    adapter.Fill(dane);
                    return dane;
                }
            }
            catch (Exception ex)
            {
                Logger.LogError("userLangProgramSettingClass.Wczytaj(" + klucz + "):" + ex.Message);
                return null;
            }
        }

        public string GetValue(settingElement key, string defaultValue)
        {
            OpenSQLConnection();
            return GetValue(popularelementKey + key.ToString(), defaultValue);
        }
    }
}
