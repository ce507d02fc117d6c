using LanteNo.DastawcyDanych;
using BazaDanych = LanteNo.DastawcyDanych.BazaDanych;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.Protocol.Table;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Klasa abstrakcyjnej tabeli dla różnych rodzajów protokołów pomiarowych. Dziedziczona po userControl można umieścić na formularzu i używać zarówno w trybie formularza jak i domyślnego komponentu widoku
    /// </summary>
    internal partial class parentTableForm : childUserControl
    {
        /// <summary>
        /// Wprowadza dane pomiarów z miernika do tabeli na jej końcu
        /// </summary>
        /// <param name="dane">Zbiór danych jaki uzyskano z miernika</param>
        protected virtual void DodajPomiarZMiernika(Reader5.EventArgDaneZmiernika dane)
        {
            //Automatyczne przetworzenie danych z firmowego oprogramowania Esonel na poprawne
            if (dane?.miernik == "ESONEL")
                dane.dane = protocolTable.TransformEsonel(dane.dane);
            //załadowanie IE związków pomiędzy źródłem danych a tabelą protokołu oraz nazw kolumn do których należy wstawić dane
            var importFrom = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom"); //Dictionary <nazwa kolumny, dane ze źródła>
            //następuje sprawdzenie czy jakieś dane w ogóle wystąpiły
            if (importFrom?.Count > 0 && dane.dane.Count > 0)
            {
                dataGridView.SuspendLayout(); //wstrzymuje rysowanie kontrolki
                this.Cursor = Cursors.WaitCursor; //zmiana kursora na czekanie

                string commend = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());
                //generowanie nowych wierszy
                List<Dictionary<string, object>> newRowsData = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());
                //w każdej nowej linii wstawienie danych z miernika
                for (int i = newRowsData.Count - 1; i > -1; i--)
                {
                    bool moze_wstawic_wiersz = false;
                    if (dane.dane[i].ContainsKey("Telbetor_TitleRow"))//jeżeli to jest wiersz tytułowy Sonela
                    {
                        var titleRowData = protocolTable.DictionaryForTitleRowOnEnd(null);
                        titleRowData[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = newRowsData[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index]; //przypisanie indeksu ze znalezionej pozycji pomiarowej
                        titleRowData.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["Telbetor_Text"]);
                        newRowsData[i] = titleRowData;
                        //aktualizacja pozostałych linii
                        for (int j = i + 1; j < newRowsData.Count; j++)
                        {
                            if (newRowsData[j].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                                newRowsData[j][protocolTable.SpecyficzneKolumny.ColumnNo] = (Int64)newRowsData[j][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                        }
                    }
                    else //jeżeli w tym wierszu nie ma tytułu
                    {
                        foreach (var e in importFrom) //przejście po słowniku mówiącym skąd pobierać dane i do której kolumny należy to wstawić
                        {
                            string data = null;//dane do sprawdzenia
                            string[] wartosci = e.Value.Split(';');
                            int krok;
                            for (krok = 0; krok < wartosci.Length; krok++)
                            {
                                if (dane.dane[i].ContainsKey(wartosci[krok]))
                                {
                                    data = dane.dane[i][wartosci[krok]];

                                }
                            }

                            //następuje sprawdzenie czy istnieje wartość ze słownika pik dla danej linii i czy nie jest pusty
                            if (!string.IsNullOrEmpty(data))
                            {
                                if (newRowsData[i].ContainsKey(e.Key)) //dane mogą pochodzić z różnych źródeł i dlatego oczekuje się na podmianę wartości jeżeli takie pole istnieje
                                {
                                    newRowsData[i].Remove(e.Key);
                                }
                                if (BraroraUnit.ParseToDefaultUnit(data, out decimal val))
                                {
                                    newRowsData[i].Add(e.Key, val);
                                }
                                else
                                {
                                    data = data.Trim();
                                    if (data.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(data.Substring(1), out decimal value))
                                            data = ">" + value.ToString();
                                    }
                                    else if (data.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(data.Substring(1), out decimal value))
                                            data = "<" + value.ToString();
                                    }
                                    newRowsData[i].Add(e.Key, data);
                                    //obsługa grupy bezpieczników
                                    if (protocolTable.grupyFuse.Count > 0)
                                    {
                                        int grupabez = protocolTable.GetFuseGroupNumber(e.Key);
                                        if (grupabez != -1) //osługuj liczona jest tylko dla nazw kolumn określonych w grupie bezpieczników
                                        {
                                            var fuseGroup = protocolTable.grupyFuse[grupabez].Split(';');
                                            if (e.Key == "TAB_FuseCharacteristic")
                                            {
                                                //bezpiecznik określony przez miernik - w takim przypadku wymuszona jest nazwa Fuse
                                                newRowsData[i].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                            }

                                            if (newRowsData[i].ContainsKey("TAB_Fuse") && Program.bazaDanych.Bezpieczniki.checkFuseExist(newRowsData[i]["TAB_Fuse"].ToString(),
                                                    newRowsData[i][e.Key].ToString(),
                                                    BazaDanych.FuseType.Przetezeniowy) == false)
                                            {
                                                var charakterystykiBez = new List<string>()
                                                {
                                                    newRowsData[i][e.Key].ToString(), //krzywa pomiarowa
                                                };
                                                Program.bazaDanych.Bezpieczniki.AddFuse(newRowsData[i]["TAB_Fuse"].ToString(),
                                                    BazaDanych.FuseType.Przetezeniowy,
                                                    charakterystykiBez);
                                            }
                                            

                                        }
                                    }
                                }
                                moze_wstawic_wiersz = true;
                            }
                        }
                        //ewentualne dopisanie info o mierniku i pozycji w ppolu INF_Values
                        StringBuilder info = new StringBuilder(dane.miernik + ":");
                        if (dane.dane[i].ContainsKey("MIE_Bank"))
                            info.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                        else
                            info.Append("—/");
                        if (dane.dane[i].ContainsKey("MIE_Cell"))
                            info.Append(dane.dane[i]["MIE_Cell"]);
                        else
                            info.Append('—');
                        if (info.Length > 0)
                            newRowsData[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, info.ToString());

                        //ewentualne wymazanie tej pozycji gdzyby ona nie zawierała danych
                        if (!moze_wstawic_wiersz)
                        {
                            newRowsData.RemoveAt(i);
                        }
                    }
                }

                if (newRowsData.Count > 0)
                {
                    protocolTable.AddDataRowToEnd(newRowsData, commend);//dodawanie do tabeli wierszy ze wstawionymi danymi
                    
                    //aktualizacja wszystkich danych w kontrolce
                    protocolTable.ReLoadRow();
                    dataGridView.Rows.Add(newRowsData.Count);
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                }
                //ponowne uruchomienie rysowania kontrolki
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Wprowadza dane pomiarów z miernika do tabeli zgodnie z aktualną pozycją w tabeli. Jeżeli tabela jest pusta, to wstawi także dodatkowe definicje wiersza z pomiarami (np. nagłówek oporów)
        /// </summary>
        /// <param name="dane">Zbiór danych jaki uzyskano z miernika</param>
        protected virtual void WstawPomiarZMiernika(Reader5.EventArgDaneZmiernika dane)
        {
            //Automatyczne przetworzenie danych z firmowego oprogramowania Esonel na poprawne
            if (dane?.miernik == "ESONEL")
                dane.dane = protocolTable.TransformEsonel(dane.dane);
            //załadowanie IE związków pomiędzy źródłem danych a tabelą protokołu oraz nazw kolumn do których należy wstawić dane
            var importFrom = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom"); //Dictionary <nazwa kolumny, dane ze źródła>
            //następuje sprawdzenie czy jakieś dane w ogóle wystąpiły
            if (importFrom?.Count > 0 && dane.dane.Count > 0)
            {
                dataGridView.SuspendLayout(); //wstrzymuje rysowanie kontrolki
                this.Cursor = Cursors.WaitCursor; //zmiana kursora na czekanie

                //generowanie nowych wierszy
                List<Dictionary<string, object>> newRowsData;
                if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
                { //tabela jest pusta lub nie wybrano komurki
                    newRowsData = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());
                }
                else
                {
                    newRowsData = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentRow.Index, dane.dane.Count, GetWarunkiOgolne());
                }
                //w każdej nowej linii wstawienie danych z miernika
                for (int i = newRowsData.Count - 1; i > -1; i--)
                {
                    bool moze_wstawic_wiersz = false;
                    if (dane.dane[i].ContainsKey("Telbetor_TitleRow"))//jeżeli to jest wiersz tytułowy Sonela
                    {
                        var titleRowData = protocolTable.DictionaryForTitleRowOnEnd(null);
                        titleRowData[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = newRowsData[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index]; //przypisanie indeksu ze znalezionej pozycji pomiarowej
                        titleRowData.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["Telbetor_Text"]);
                        newRowsData[i] = titleRowData;
                        //aktualizacja pozostałych linii
                        for (int j = i + 1; j < newRowsData.Count; j++)
                        {
                            if (newRowsData[j].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                                newRowsData[j][protocolTable.SpecyficzneKolumny.ColumnNo] = (Int64)newRowsData[j][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                        }
                    }
                    else //jeżeli w tym wierszu nie ma tytułu
                    {
                        foreach (var e in importFrom) //przejście po słowniku mówiącym skąd pobierać dane i do której kolumny należy to wstawić
                        {
                            string data = null;//dane do sprawdzenia
                            string[] wartosci = e.Value.Split(';');
                            for (int g= 0; g < wartosci.Length; g++)
                            {
                                if (dane.dane[i].ContainsKey(wartosci[g]))
                                {
                                    data = dane.dane[i][wartosci[g]];
                                    break;
                                }
                            }

                            //następuje sprawdzenie czy istnieje wartość ze słownika pik dla danej linii i czy nie jest pusty
                            if (!string.IsNullOrEmpty(data))
                            {
                                if (newRowsData[i].ContainsKey(e.Key)) //dane mogą pochodzić z różnych źródeł i dlatego oczekuje się na podmianę wartości jeżeli takie pole istnieje
                                {
                                    newRowsData[i].Remove(e.Key);
                                }
                                if (BraroraUnit.ParseToDefaultUnit(data, out decimal val))
                                {
                                    newRowsData[i].Add(e.Key, val);
                                }
                                else
                                {
                                    data = data.Trim();
                                    if (data.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(data.Substring(1), out decimal value))
                                            data = ">" + value.ToString();
                                    }
                                    else if (data.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(data.Substring(1), out decimal value))
                                            data = "<" + value.ToString();

                                    }
                                    newRowsData[i].Add(e.Key, data);
                                    //obsługa grupy bezpieczników
                                    if (protocolTable.grupyFuse.Count > 0)
                                    {
                                        int grupabez = protocolTable.GetFuseGroupNumber(e.Key);
                                        if (grupabez != -1) //osługuj liczona jest tylko dla nazw kolumn określonych w grupie bezpieczników
                                        {
                                            var fuseGroup = protocolTable.grupyFuse[grupabez].Split(';');
                                            if (e.Key == "TAB_FuseCharacteristic")
                                            {
                                                //bezpiecznik określony przez miernik - w takim przypadku wymuszona jest nazwa Fuse
                                                newRowsData[i].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                            }

                                            if (newRowsData[i].ContainsKey("TAB_Fuse") && Program.bazaDanych.Bezpieczniki.checkFuseExist(newRowsData[i]["TAB_Fuse"].ToString(),
                                                    newRowsData[i][e.Key].ToString(),
                                                    BazaDanych.FuseType.Przetezeniowy) == false)
                                            {
                                                var charakterystykiBez = new List<string>()
                                                {
                                                    newRowsData[i][e.Key].ToString(), //krzywa pomiarowa
                                                };
                                                Program.bazaDanych.Bezpieczniki.AddFuse(newRowsData[i]["TAB_Fuse"].ToString(),
                                                    BazaDanych.FuseType.Przetezeniowy,
                                                    charakterystykiBez);
                                            }
                                            

                                        }
                                    }
                                }
                                moze_wstawic_wiersz = true;
                            }
                        }
                        //ewentualne dopisanie info o mierniku i pozycji w ppolu INF_Values
                        StringBuilder info = new StringBuilder(dane.miernik + ":");
                        if (dane.dane[i].ContainsKey("MIE_Bank"))
                            info.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                        else
                            info.Append("—/");
                        if (dane.dane[i].ContainsKey("MIE_Cell"))
                            info.Append(dane.dane[i]["MIE_Cell"]);
                        else
                            info.Append('—');
                        if (info.Length > 0)
                            newRowsData[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, info.ToString());

                        //ewentualne wymazanie tej pozycji gdzyby ona nie zawierała danych
                        if (!moze_wstawic_wiersz)
                        {
                            newRowsData.RemoveAt(i);
                        }
                    }
                }
                //dopisuje dane do tabeli
                if (newRowsData.Count > 0)
                {
                    protocolTable.InsertDataRow(null, newRowsData, Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));
                    //aktualizacja wszystkich danych w kontrolce
                    protocolTable.ReLoadRow();

                    if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
                    {
                        dataGridView.Rows.Add(newRowsData.Count);
                        dataGridView.CurrentCell = dataGridView.FirstDisplayedCell;
                    }
                    else
                    {
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, newRowsData.Count);
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index - newRowsData.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
                    }
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                }
                //ponowne uruchomienie rysowania kontrolki
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Nadpisuje dane do komórki jeżeli ona istnieje, jeżeli nie działa tak samo jak Przekopiuj dane do tabeli
        /// </summary>
        /// <param name="dane">Zbiór danych jaki uzyskano z miernika</param>
        protected virtual void NadpiszPomiarClick(Reader5.EventArgDaneZmiernika dane)
        {
            try
            {
                if (dataGridView.CurrentCell == null)
                {
                    //Brak wskazania miejsca wstawienia pomiarów w tabeli - wstawenie do tabeli
                    DodajPomiarZMiernika(dane);
                }
                else
                {
                    //Automatyczne przetworzenie danych z firmowego oprogramowania Esonel na poprawne
                    if (dane?.miernik == "ESONEL")
                        dane.dane = protocolTable.TransformEsonel(dane.dane);
                    //załadowanie IE związków pomiędzy źródłem danych a tabelą protokołu oraz nazw kolumn do których należy wstawić dane
                    var importFrom = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom"); //Dictionary <nazwa kolumny, dane ze źródła>
                    //następuje sprawdzenie czy jakieś dane w ogóle wystąpiły
                    if (importFrom?.Count > 0 && dane.dane.Count > 0)
                    {
                        dataGridView.SuspendLayout(); //wstrzymuje rysowanie kontrolki
                        this.Cursor = Cursors.WaitCursor; //zmiana kursora na czekanie

                        //generowanie nowych wierszy
                        int iloscnowychwierszy = dane.dane.Count;
                        int iloscdodanychwierszy = 0;
                        bool przekroczonoLicznoscTabeli = false;
                        if ((dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex) < iloscnowychwierszy) //oznacza przekroczenie liczby wierszy tabeli wartościami z miernika
                        {
                            iloscnowychwierszy = dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex;
                            przekroczonoLicznoscTabeli = true;
                            iloscdodanychwierszy = dane.dane.Count - iloscnowychwierszy;
                        }
                        List<Dictionary<string, object>> newRowsData = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, iloscnowychwierszy, GetWarunkiOgolne());
                        List<Dictionary<string, object>> additionalRowsData = null;
                        if (iloscdodanychwierszy > 0)
                        {
                            additionalRowsData = protocolTable.GenerateDefaultDataToNewRowOnEnd(iloscdodanychwierszy, GetWarunkiOgolne());
                        }

                        //w każdej nowej linii wstawienie danych z miernika
                        for (int i = dane.dane.Count - 1; i > -1; i--)
                        {
                            bool moze_wstawic_wiersz = false;
                            foreach (var e in importFrom) //przejście po słowniku mówiącym skąd pobierać dane i do której kolumny należy to wstawić
                            {
                                string data = null;//dane do sprawdzenia
                                string[] wartosci = e.Value.Split(';');
                                for (int g = 0; g < wartosci.Length; g++)
                                {
                                    if (dane.dane[i].ContainsKey(wartosci[g]))
                                    {
                                        data = dane.dane[i][wartosci[g]];
                                    }
                                }


                                //następuje sprawdzenie czy istnieje wartość ze słownika pik dla danej linii i czy nie jest pusty
                                if (!string.IsNullOrEmpty(data))
                                {
                                    if ((additionalRowsData != null) && (i >= newRowsData.Count)) //jeżeli będzie moiało być dodane coś na koniec tabeli wtedy należy uzupełnić wstawianie danych do dodatkowych wierszy
                                    {
                                        if (additionalRowsData[(i - newRowsData.Count)].ContainsKey(e.Key)) //dane mogą pochodzić z różnych źródeł i dlatego oczekuje się na podmianę wartości jeżeli takie pole istnieje
                                        {
                                            additionalRowsData[(i - newRowsData.Count)].Remove(e.Key);
                                        }
                                        if (BraroraUnit.ParseToDefaultUnit(data, out decimal val))
                                        {
                                            additionalRowsData[(i - newRowsData.Count)].Add(e.Key, val);
                                        }
                                        else
                                        {
                                            data = data.Trim();
                                            if (data.StartsWith(">"))
                                            {
                                                if (BraroraUnit.ParseToDefaultUnit(data.Substring(1), out decimal value))
                                                    data = ">" + value.ToString();
                                            }
                                            else if (data.StartsWith("<"))
                                            {
                                                if (BraroraUnit.ParseToDefaultUnit(data.Substring(1), out decimal value))
                                                    data = "<" + value.ToString();
                                            }
                                            additionalRowsData[(i - newRowsData.Count)].Add(e.Key, data);
                                            //obsługa grupy bezpieczników
                                            if (protocolTable.grupyFuse.Count > 0)
                                            {
                                                int grupabez = protocolTable.GetFuseGroupNumber(e.Key);
                                                if (grupabez != -1) //osługuj liczona jest tylko dla nazw kolumn określonych w grupie bezpieczników
                                                {
                                                    var fuseGroup = protocolTable.grupyFuse[grupabez].Split(';');
                                                    if (e.Key == "TAB_FuseCharacteristic")
                                                    {
                                                        //bezpiecznik określony przez miernik - w takim przypadku wymuszona jest nazwa Fuse
                                                        additionalRowsData[(i - newRowsData.Count)].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                    }

                                                    if (additionalRowsData[(i - newRowsData.Count)].ContainsKey("TAB_Fuse") && Program.bazaDanych.Bezpieczniki.checkFuseExist(additionalRowsData[(i - newRowsData.Count)]["TAB_Fuse"].ToString(),
                                                            additionalRowsData[(i - newRowsData.Count)][e.Key].ToString(),
                                                            BazaDanych.FuseType.Przetezeniowy) == false)
                                                    {
                                                        var charakterystykiBez = new List<string>()
                                                        {
                                                            additionalRowsData[(i - newRowsData.Count)][e.Key].ToString(), //krzywa pomiarowa
                                                        };
                                                        Program.bazaDanych.Bezpieczniki.AddFuse(additionalRowsData[(i - newRowsData.Count)]["TAB_Fuse"].ToString(),
                                                            BazaDanych.FuseType.Przetezeniowy,
                                                            charakterystykiBez);
                                                    }
                                                    

                                                }
                                            }
                                        }
                                    }
                                    else { 
                                        if (newRowsData[i].ContainsKey(e.Key)) //dane mogą pochodzić z różnych źródeł i dlatego oczekuje się na podmianę wartości jeżeli takie pole istnieje
                                        {
                                            newRowsData[i].Remove(e.Key);
                                        }
                                        if (BraroraUnit.ParseToDefaultUnit(data, out decimal val))
                                        {
                                            newRowsData[i].Add(e.Key, val);
                                        }
                                        else
                                        {
                                            data = data.Trim();
                                            if (data.StartsWith(">"))
                                            {
                                                if (BraroraUnit.ParseToDefaultUnit(data.Substring(1), out decimal value))
                                                    data = ">" + value.ToString();
                                            }
                                            else if (data.StartsWith("<"))
                                            {
                                                if (BraroraUnit.ParseToDefaultUnit(data.Substring(1), out decimal value))
                                                    data = "<" + value.ToString();
                                            }
                                            newRowsData[i].Add(e.Key, data);

                                            //obsługa grupy bezpieczników
                                            if (protocolTable.grupyFuse.Count > 0)
                                            {
                                                int grupabez = protocolTable.GetFuseGroupNumber(e.Key);
                                                if (grupabez != -1) //osługuj liczona jest tylko dla nazw kolumn określonych w grupie bezpieczników
                                                {
                                                    var fuseGroup = protocolTable.grupyFuse[grupabez].Split(';');
                                                    if (e.Key == "TAB_FuseCharacteristic")
                                                    {
                                                        //bezpiecznik określony przez miernik - w takim przypadku wymuszona jest nazwa Fuse
                                                        newRowsData[i].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                    }

                                                    if (newRowsData[i].ContainsKey("TAB_Fuse") && Program.bazaDanych.Bezpieczniki.checkFuseExist(newRowsData[i]["TAB_Fuse"].ToString(),
                                                            newRowsData[i][e.Key].ToString(),
                                                            BazaDanych.FuseType.Przetezeniowy) == false)
                                                    {
                                                        var charakterystykiBez = new List<string>()
                                                        {
                                                            newRowsData[i][e.Key].ToString(), //krzywa pomiarowa
                                                        };
                                                        Program.bazaDanych.Bezpieczniki.AddFuse(newRowsData[i]["TAB_Fuse"].ToString(),
                                                            BazaDanych.FuseType.Przetezeniowy,
                                                            charakterystykiBez);
                                                    }
                                                    

                                                }
                                            }

                                        }
                                    }
                                    moze_wstawic_wiersz = true;
                                }
                            }
                            if ((additionalRowsData != null) && (i < newRowsData.Count)) //jeżeli to jest dodawanie danych tak aby wszystkie wstawiony dane wyświetliły się w tabeli
                            {
                                //ewentualne dopisanie info o mierniku i pozycji w polu INF_Values
                                StringBuilder info = new StringBuilder(dane.miernik + ":");
                                if (dane.dane[i].ContainsKey("MIE_Bank"))
                                    info.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                                else
                                    info.Append("—/");
                                if (dane.dane[i].ContainsKey("MIE_Cell"))
                                    info.Append(dane.dane[i]["MIE_Cell"]);
                                else
                                    info.Append('—');
                                if (info.Length > 0)
                                    newRowsData[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, info.ToString());
                                //ewentualne wymazanie info tej pozycji gdyby ona nie zawierała danych
                                if (!moze_wstawic_wiersz)
                                {
                                    newRowsData[i].Remove(protocolTable.SpecyficzneKolumny.ColumnRowInfo);
                                }
                            }
                        }

                        if (newRowsData.Count > 0)
                        {
                            //nadpisuje istniejące dane dodając wymazujac sufiks PME z ważnych wierszy s pomiarami
                            List<string> exceptColumns = new List<string>() { protocolTable.SpecyficzneKolumny.ColumnRowInfo }; //dodaje do listy wyjątków kolumn
                            protocolTable.UpdateDataRow(dataGridView.CurrentRow.Index, newRowsData, false, exceptColumns, 
                                Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));
                            //Jeżeli są jescze pomiary to wstawić także na koniec
                            if (przekroczonoLicznoscTabeli)
                            {
                                var readnum = dane.dane.Count;
                                Reader5.EventArgDaneZmiernika daneDodatkowe = dane;
                                for (int r = 0; r < readnum; r++)
                                {
                                    daneDodatkowe.dane.RemoveAt(0);
                                    if (daneDodatkowe.dane.Count == (readnum - newRowsData.Count))
                                        break;
                                }
                                DodajPomiarZMiernika(daneDodatkowe);
                            }

                            //aktualizacja wszystkich danych w kontrolce
                            int newDataRowCount = protocolTable.ReLoadRow();
                            if (newDataRowCount > dataGridView.Rows.Count)
                            {
                                dataGridView.Rows.Add(newDataRowCount - dataGridView.Rows.Count);
                            }
                            if ((dataGridView.CurrentRow.Index + dane.dane.Count - 1) < dataGridView.Rows.Count)
                            {
                                dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + dane.dane.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                            }
                            else
                            {
                                dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[dataGridView.CurrentCell.ColumnIndex];
                            }
                            dataGridView.ClearSelection();
                            dataGridView.CurrentRow.Selected = true;
                            dataGridView.Refresh();
                        }
                        //ponowne uruchomienie rysowania kontrolki
                        dataGridView.ResumeLayout();
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.WriteError("ParentTableForm.NadpiszPomiarClick:" + exception.Message, true);
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Wstawia dane pomiarów do tabeli w miejsce aktualnei wskazanego. Zgodnie z kolejnością zawartości otrzymanych danych przez miernik
        /// </summary>
        /// <param name="dane">Zbiór danych jaki uzyskano z miernika</param>
        protected virtual void KopiujKomorkeClick(Reader5.EventArgDaneZmiernika dane)
        {
            if (dataGridView.CurrentCell == null)
                return; //nie ustawiono pozycji wpisania danych
            Point miejsceWstawienia = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
            if (protocolTable.GetRowType(miejsceWstawienia.Y) == ProtocolTableBase.rowType.TitleRow)
                return; //dane można wstawić tylko do wiersza z pomiarami
            string commend = Program.interfaceLang.ReadString("Undo", "CopyCellFromMeter", "CopyCellFromMeter");
            for (int i = 0; i < dane.dane.Count; i++)
            {
                Point miejsceWstawieniaTemp = miejsceWstawienia;
                miejsceWstawieniaTemp.Y += i;
                if (miejsceWstawieniaTemp.Y >= dataGridView.RowCount)
                {
                    //trzeba dodać dodatkowe pozycje do tabeli
                    AddNewDataRowInEndTable(1);
                }
                if (protocolTable.GetRowType(miejsceWstawieniaTemp.Y) == ProtocolTableBase.rowType.TitleRow)
                {
                    //jeżeli ostatnim wybranym wierszem jest wiersz tytułowy to trzeba dodac dodatkowy wiersz z danymi - może być pusty, to tylko ułatwia działanie
                    dataGridView.CurrentCell = dataGridView[miejsceWstawieniaTemp.X, miejsceWstawieniaTemp.Y];
                    AddNewDataRowBeforeCurrentRow(1);
                }
                foreach (var e in dane.dane[i])
                {
                    if (miejsceWstawieniaTemp.X >= dataGridView.Columns.Count)
                        break;
                    ColumnSetup cs = (ColumnSetup)dataGridView.Columns[miejsceWstawieniaTemp.X].Tag;
                    if ((cs.typ == ColumnSetup.EnumTypKolumny.Text) || (cs.typ == ColumnSetup.EnumTypKolumny.Value) || (cs.typ == ColumnSetup.EnumTypKolumny.OnlyValue))
                    {
                        string val = e.Value;
                        if (BraroraUnit.ParseToDefaultUnit(val, out decimal value))
                        {
                            protocolTable.ValuePush(miejsceWstawieniaTemp.Y, cs.columnName, value, commend);
                            commend = null;
                        }
                        else
                        {
                            val = val.Trim();
                            if (val.StartsWith(">"))
                            {
                                if (BraroraUnit.ParseToDefaultUnit(val.Substring(1), out decimal value2))
                                {
                                    val = ">" + value2.ToString();
                                }
                            }
                            else if (val.StartsWith("<"))
                            {
                                if (BraroraUnit.ParseToDefaultUnit(val.Substring(1), out decimal val2))
                                {
                                    val = "<" + val2.ToString();
                                }
                            }
                            protocolTable.ValuePush(miejsceWstawieniaTemp.Y, cs.columnName, val, commend);
                            commend = null;
                        }
                    }
                    else if (cs.typ == ColumnSetup.EnumTypKolumny.PunktPomirowy)
                    {
                        protocolTable.ValuePush(miejsceWstawieniaTemp.Y, cs.columnName, e.Value, commend);
                        commend = null;
                    }

                    miejsceWstawieniaTemp.X += 1;
                    //poniższa pętla pozwala uniknąć sytuacji gdy bywa błąd braku komórki i pozwala na płynne działanie w sytuacji ukrytych kolumn

                    while ((miejsceWstawieniaTemp.X < dataGridView.Columns.Count) && (!dataGridView.Columns[miejsceWstawieniaTemp.X].Visible))
                        miejsceWstawieniaTemp.X += 1;
                }
            }
            dataGridView.Refresh();
        }

        /// <summary>
        /// Funkcja zwracająca tabelę danych zawierającą informację i definicje kolumn - pozwala to na uzyskanie swobodnego dostępu do usuniętych lub wymazanych kolumn
        /// </summary>
        /// <returns>Tablica dwuwymiarowa gdzie kolumna Key to nazwa kolumny (do operacji na bazze danych), a kolumna Value to wyświetlana w tabeli nazwa kolumny</returns>
        protected virtual DataTable GenerateColumnListForValueFromSS()
        {
            var columnWithName = new DataTable();
            columnWithName.Columns.Add("Key");
            columnWithName.Columns.Add("Value");

            // Add new columns to the DataTable
            for (int i = 0; i < dataGridView.Columns.Count; i++)
            {
                if ((dataGridView.Columns[i].Visible == true)
                    && (dataGridView.Columns[i].Name != protocolTable.SpecyficzneKolumny.ColumnSymbol)
                    && (dataGridView.Columns[i].Name != protocolTable.SpecyficzneKolumny.ColumnTitleText)
                    && (dataGridView.Columns[i].Name != protocolTable.SpecyficzneKolumny.ColumnOcena)
                    && (((ColumnSetup)dataGridView.Columns[i].Tag).canEdit == true)
                    && (((ColumnSetup)dataGridView.Columns[i].Tag).typ != ColumnSetup.EnumTypKolumny.Fuses)
                    && (((ColumnSetup)dataGridView.Columns[i].Tag).typ != ColumnSetup.EnumTypKolumny.ComboBox)
                    && (((ColumnSetup)dataGridView.Columns[i].Tag).typ != ColumnSetup.EnumTypKolumny.CheckBox)
                    )
                {
                    var col = columnWithName.NewRow();
                    col["Key"] = dataGridView.Columns[i].Name;
                    col["Value"] = dataGridView.Columns[i].HeaderText;
                    columnWithName.Rows.Add(col);
                }
            }
            return columnWithName;
        }
    }
}
