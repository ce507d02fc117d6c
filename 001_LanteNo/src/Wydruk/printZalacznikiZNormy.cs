/*
 * Prints up to four attachment sections for one element onto pages laid out by PrintInstruction,
 * moving its shared vertical cursor (PrintInstruction.CursorY) down inside the print area.
 * PrintAllZalaczniki is the entry point. It keeps the index of the next attachment in static state
 * and prints each attachment the protocol reports as added for the element. Before moving on to
 * another attachment it checks that the attachment's minimum height still fits below the cursor;
 * if not it returns false, and a later call resumes from the stored index. Reset rewinds that
 * index. Each PrintZalacznikN returns at once when its attachment was not added; otherwise it
 * draws a titled section from the attachment's stored key/value data, with labels taken from the
 * language resources, and leaves CursorY below what it drew.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BraroRa;
using BraroRa.Wydruki;
using LanteNo.DastawcyDanych.Protocol;

namespace LanteNo.Wydruk
{
  /// <summary>
  /// All members are static, so the print progress index and the loaded attachment data outlive a
  /// single call and are shared by every print run in the process; only Reset rewinds the progress
  /// index.
  /// </summary>
  class printZalacznikiZNormy
  {
    /// <summary>
    /// Shared Font instances. The middle and small sizes are used for body text, and bold variants
    /// are derived from czcionkaMiddle with new Font(..., FontStyle.Bold) where needed.
    /// </summary>
    static Font czcionkaBig = new Font("Arial", 12);
    static Font czcionkaMiddle = new Font("Arial", 10);
    static Font czcionkaSmall = new Font("Arial", 8);

    //ZmianaUkladuRapotu 
    static int currentZalacznik = -1;
    /// <summary>
    /// Key/value data shared by PrintZalacznik2, 3 and 4. Each of them loads it only when it is
    /// null and sets it back to null at its end, so the next call loads data for its own attachment
    /// type and element. PrintZalacznik1 declares a local variable with the same name, so it
    /// neither reads nor changes this field.
    /// </summary>
    static Dictionary<string, string> dane = null;
    /// <summary>
    /// Holds the table most recently loaded by PrintZalacznik1 for one of its sections; that method
    /// sets it back to null when it finishes.
    /// </summary>
    static DataTable tabela;

    //ZmianaUkladuRaportu - reset parametrow w pliku printZalacznikiZNormy

    internal static void Reset()
    {
      // -1 means nothing has been printed yet, so the next PrintAllZalaczniki call searches from
      // Zalacznik1. Without a reset the index stays at 4 after a finished run, and later calls
      // print nothing and return true.
      currentZalacznik = -1;
    }

    //ZmianaUkladuRaportu
    internal static int MinimalFreeHeightForZalacznikInMM(ZalcznikiType typ)
    {
     
      // Minimum free height in millimetres that must remain below the cursor before an attachment
      // is started: 100 for the first three, 400 for the fourth, and 0 for any other value,
      // including Empty. The caller converts the result to pixels.
      switch (typ)
      {
        case ZalcznikiType.Zalacznik1:
          return 100;
        case ZalcznikiType.Zalacznik2:
          return 100;
        case ZalcznikiType.Zalacznik3:
          return 100;
        case ZalcznikiType.Zalacznik4:
          return 400;
        default:
          return 0;
      }
    }

    //ZmianaUkladuRaportu
    static bool CzyZmiesciSieCurrentZalacznik()
    {
      // Compares the free space left in the print area with the minimum for the attachment at
      // currentZalacznik. The comparison is strict: with Bottom at 1000 and CursorY at 700, 300 px
      // are free, and the check passes only if the converted minimum is below 300. Empty maps to 0
      // mm, so it passes whenever any space is left.
      return PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY > BraroRaTools.ConvertToPixelYf( MinimalFreeHeightForZalacznikInMM(CurrentZalacznik));
    }

    static ZalcznikiType CurrentZalacznik
    {
      get
      {
        // Maps the progress index to an attachment type: 0..3 give Zalacznik1..4, and -1 (not
        // started) or 4 (finished) give Empty.
        switch (currentZalacznik)
        {
          case 0:
            return ZalcznikiType.Zalacznik1;
          case 1:
            return ZalcznikiType.Zalacznik2;
          case 2:
            return ZalcznikiType.Zalacznik3;
          case 3:
            return ZalcznikiType.Zalacznik4;
          default:
            return ZalcznikiType.Empty;
        }
      }
    }

    /// <summary>
    /// Returns the index of the next added attachment after the one at currentZalacznik, or 4 when
    /// none is left. Each check only looks at attachments with a higher index than the current one.
    /// Example: with currentZalacznik at 0 and only Zalacznik3 and Zalacznik4 added, the Zalacznik1
    /// test is skipped, the Zalacznik2 test fails, and the Zalacznik3 test returns 2.
    /// </summary>
    internal static int JestCoRysowac(long idElement)
    {
      // Index 3 means the last attachment has just been handled, so nothing can follow it; values
      // below -1 also yield 4 (finished).
      if (currentZalacznik < -1 || currentZalacznik > 2)
        return 4;
      if (currentZalacznik == -1 && Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Zalacznik1, idElement))
        return 0;
      if (currentZalacznik <= 0 && Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Zalacznik2, idElement))
        return 1;
      if (currentZalacznik <= 1 && Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Zalacznik3, idElement))
        return 2;
      // The Zalacznik4 test is reached for any current index from -1 to 2 whose earlier tests
      // failed.
      if (Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Zalacznik4, idElement))
        return 3;
      return 4;
    }

    internal static bool PrintAllZalaczniki(long idElement)
    {
      // Index 4 (finished) is not caught here, but it matches none of the blocks below, so the
      // method still returns true without printing anything.
      if (currentZalacznik > 4)
        return true;
      
      // The first call after Reset jumps straight to the first added attachment, which may be any
      // of the four, or to 4 when none was added.
      if (currentZalacznik == -1)
        currentZalacznik = JestCoRysowac(idElement);

      // The blocks run in order, so one call can print several attachments. The first pending
      // attachment in a call is printed without a space check. After each one, the next index is
      // computed and its minimum height is tested; on failure the method returns false with that
      // index stored, and the next call starts by printing it.
      if (currentZalacznik == 0)
      {
        PrintZalacznik1(idElement);
        currentZalacznik = JestCoRysowac(idElement);
        // The < 4 guard skips the space test once nothing remains, so a finished run falls through
        // to true.
        if (currentZalacznik < 4 && !CzyZmiesciSieCurrentZalacznik())
          return false;
      }
      if (currentZalacznik == 1)
      {
        PrintZalacznik2(idElement);
        currentZalacznik = JestCoRysowac(idElement);
        if (currentZalacznik < 4 && !CzyZmiesciSieCurrentZalacznik())
          return false;
      }
      if (currentZalacznik == 2)
      {
        PrintZalacznik3(idElement);
        currentZalacznik = JestCoRysowac(idElement);
        if (currentZalacznik < 4 && !CzyZmiesciSieCurrentZalacznik())
          return false;
      }
      if (currentZalacznik == 3)
      {
        PrintZalacznik4(idElement);
        currentZalacznik = JestCoRysowac(idElement);
        if (currentZalacznik < 4 && !CzyZmiesciSieCurrentZalacznik())
          return false;
      }
      // Reached when every added attachment has been printed, or when the space tests all passed
      // in this call.
      return true;
    }

    internal static void PrintZalacznik1(long idElement)
    {
      // Each PrintZalacznikN repeats this test, so it can be called directly and prints nothing
      // for an attachment that was not added.
      if (!Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Zalacznik1, idElement))
        return;
      List<DataGridViewColumn> kolumny;

      PrintInstruction.PrintTextParameter tekst = new PrintInstruction.PrintTextParameter();
      tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik1", "labelTitle", "labelTitle");
      // The title style comes from the Header2 style of the print parameters. The cast to
      // PE5ParametryDrukuClass throws InvalidCastException if PrintInstruction.parametry holds
      // another type.
      tekst.format.Alignment = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header2.wyrownanie;
      tekst.font = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header2.font;
      tekst.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header2.fontColor;
      // As with every PrintInstruction drawing call in this file, the return value is used as the
      // Y just below the drawn item, and the cursor is advanced to it.
      PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tekst, PrintInstruction.BorderTyp.Normal,
        ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header2.backgroundColor);

      // A local dictionary loaded fresh on every call. It hides the static field, so this method
      // leaves the shared field untouched.
      Dictionary<string, string> dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Zalacznik1, idElement);
      // Section A is printed whenever the key is present; the stored value under the key is never
      // read.
      if (dane.ContainsKey("CheckBox1.Checked"))
      {
        PrintInstruction.CursorY += 10;
        // Newlines in the resource text are replaced with spaces so the section heading prints as
        // one running line after its letter.
        tekst.text = "A      " + PrintInstruction.printLang.ReadStringFromValue("ControlZalacznik1", "page1", "Text", "page1").Replace('\n', ' ');
        tekst.format.Alignment = StringAlignment.Near;
        tekst.font = czcionkaMiddle;
        PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tekst, PrintInstruction.BorderTyp.Empty);

        kolumny = new List<DataGridViewColumn>();
        // The column layout comes from the database under the section's table name, and the rows
        // come from the attachment's stored table of the same section.
        Program.bazaDanych.WczytajKolumny(kolumny, "ZALACZNIK_1_A", "ControlZalacznik1");
        tabela = Program.protokol.Zalaczniki.LoadAttachmentDataTable(ZalcznikiType.Zalacznik1, idElement, "Table_A");
        // Adds a numbering column to the loaded table and fills it with
        // BraroRaTools.ToRomaValueString of each row's position, starting from 1.
        tabela.Columns.Add("A_Lp");
        for (int i = 0; i < tabela.Rows.Count; i++)
          tabela.Rows[i]["A_Lp"] = BraroRaTools.ToRomaValueString(i + 1);
        Dictionary<string, string[]> comboboxItems = new Dictionary<string, string[]>();
        // Option lists are keyed by column name and split on ';', then passed with the table to
        // PrintStaticTable2. When the resource is missing, the default "" splits into a
        // one-element array holding an empty string.
        comboboxItems.Add("A_Value", Program.interfaceLang.ReadStringFromValue("ControlZalacznik1", "A_Value", "ComboBox", "").Split(';'));
        PrintInstruction.CursorY += 10;
        // The table is drawn across the full print width, starting from the current cursor.
        PrintInstruction.CursorY = PrintInstruction.PrintStaticTable2(kolumny, tabela, comboboxItems, PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width);
      }

      // Section B follows the same pattern as A, with its own table and two option lists.
      if (dane.ContainsKey("CheckBox2.Checked"))
      {
        PrintInstruction.CursorY += 10;
        tekst.text = "B     " + PrintInstruction.printLang.ReadStringFromValue("ControlZalacznik1", "page2", "Text", "page2").Replace('\n', ' ');
        tekst.format.Alignment = StringAlignment.Near;
        tekst.font = czcionkaMiddle;
        PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tekst, PrintInstruction.BorderTyp.Empty);

        kolumny = new List<DataGridViewColumn>();
        Program.bazaDanych.WczytajKolumny(kolumny, "ZALACZNIK_1_B", "ControlZalacznik1");
        tabela = Program.protokol.Zalaczniki.LoadAttachmentDataTable(ZalcznikiType.Zalacznik1, idElement, "Table_B");
        tabela.Columns.Add("B_Lp");
        for (int i = 0; i < tabela.Rows.Count; i++)
          tabela.Rows[i]["B_Lp"] = BraroRaTools.ToRomaValueString(i + 1);
        PrintInstruction.CursorY += 10;
        Dictionary<string, string[]> comboboxItems = new Dictionary<string, string[]>();
        comboboxItems.Add("B_Dobor", Program.interfaceLang.ReadStringFromValue("ControlZalacznik1", "B_Dobor", "ComboBox", "").Split(';'));
        comboboxItems.Add("B_Montaz", Program.interfaceLang.ReadStringFromValue("ControlZalacznik1", "B_Montaz", "ComboBox", "").Split(';'));
        PrintInstruction.CursorY = PrintInstruction.PrintStaticTable2(kolumny, tabela, comboboxItems, PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width);
      }

      // Section C follows the same pattern, with three option lists.
      if (dane.ContainsKey("CheckBox3.Checked"))
      {
        PrintInstruction.CursorY += 10;
        tekst.text = "C     " + PrintInstruction.printLang.ReadStringFromValue("ControlZalacznik1", "page3", "Text", "page3").Replace('\n', ' ');
        tekst.format.Alignment = StringAlignment.Near;
        tekst.font = czcionkaMiddle;
        PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tekst, PrintInstruction.BorderTyp.Empty);

        kolumny = new List<DataGridViewColumn>();
        Program.bazaDanych.WczytajKolumny(kolumny, "ZALACZNIK_1_C", "ControlZalacznik1");
        tabela = Program.protokol.Zalaczniki.LoadAttachmentDataTable(ZalcznikiType.Zalacznik1, idElement, "Table_C");
        tabela.Columns.Add("C_Lp");
        for (int i = 0; i < tabela.Rows.Count; i++)
          tabela.Rows[i]["C_Lp"] = BraroRaTools.ToRomaValueString(i + 1);
        PrintInstruction.CursorY += 10;
        Dictionary<string, string[]> comboboxItems = new Dictionary<string, string[]>();
        comboboxItems.Add("C_Obecnosc", Program.interfaceLang.ReadStringFromValue("ControlZalacznik1", "C_Obecnosc", "ComboBox", "").Split(';'));
        comboboxItems.Add("C_Umiejscowienie", Program.interfaceLang.ReadStringFromValue("ControlZalacznik1", "C_Umiejscowienie", "ComboBox", "").Split(';'));
        comboboxItems.Add("C_Sformulowanie", Program.interfaceLang.ReadStringFromValue("ControlZalacznik1", "C_Sformulowanie", "ComboBox", "").Split(';'));
        PrintInstruction.CursorY = PrintInstruction.PrintStaticTable2(kolumny, tabela, comboboxItems, PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width);
      }

      // The legend, evaluation and description blocks are printed whether or not any of the
      // sections A–C were present.
      PrintInstruction.CursorY += 10;
      //wyniki wyjasnienie
      tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik1", "labelLegend", "labelLegend");
      tekst.format.Alignment = StringAlignment.Near;
      tekst.font = czcionkaSmall;
      PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tekst, PrintInstruction.BorderTyp.Empty);

      //ocena ogolna
      PrintInstruction.CursorY += 10;
      //labelMainEvaluate
      tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik1", "labelMainEvaluate", "labelMainEvaluate");
      tekst.format.Alignment = StringAlignment.Near;
      // A bold variant is created for the label of the overall evaluation.
      tekst.font = new Font(czcionkaMiddle, FontStyle.Bold);
      PrintInstruction.PrintTextParameter wynik = new PrintInstruction.PrintTextParameter();
      String val;
      // The stored value is used as an index into the MainOverride option list when it parses as
      // an integer within range. Example: items ["a","b","c"] and value "1" print "b", while "7"
      // or "x" print as stored. If the key is missing, wynik.text keeps the default set by
      // PrintTextParameter.
      if (dane.TryGetValue("MainEvaluate.Value", out val))
      {
        // taka mala zmiana - tu jest ogolna ocena ktora jest z combobxa, poprzeme uwzglednilem to 
        string[] items = Program.interfaceLang.ReadStringFromValue("ControlZalacznik1", "MainOverride", "ComboBox", "").Split(';');
        wynik.text = val;
        int tmp;
        if (Int32.TryParse(wynik.text, out tmp))
        {
          // The range test keeps out negative and too-large indexes, which fall back to printing
          // the raw value.
          if (tmp > -1 && tmp < items.Length)
            wynik.text = items[tmp];
        }

      }
      wynik.font = new Font(czcionkaMiddle, FontStyle.Bold);
      // The label and value print side by side on one line; the last argument is passed as 0f.
      PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tekst, wynik,
        PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Empty, 0f);

      //uwagi
      PrintInstruction.CursorY += 10;
      tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik1", "labelDescriptions", "labelDescriptions");
      tekst.font = czcionkaMiddle;
      PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tekst, PrintInstruction.BorderTyp.Empty);
      // wynik is reused from the evaluation line, so its text is cleared first. A missing
      // description then prints an empty bordered box rather than repeating the evaluation.
      wynik.text = "";
      String value;
      if (dane.TryGetValue("Descritpion.Value", out value))
        wynik.text = value;
      wynik.font = czcionkaSmall;
      PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, wynik, PrintInstruction.BorderTyp.Normal);

      // Releases the last section table held in the static field.
      tabela = null;

      PrintInstruction.CursorY += 10;
    }

    /// <summary>
    /// Reads a checkbox state from the attachment data; a missing key counts as unchecked.
    /// </summary>
    static bool GetBool(Dictionary<String, String> dane, String key)
    {
      String val;
      if (!dane.TryGetValue(key, out val))
        return false;
      // String equality is ordinal and case-sensitive, so only the exact text "True" yields true;
      // "true" or "1" yield false.
      return Boolean.TrueString == val;
    }

    /// <summary>
    /// Returns defaultValue only when the key is absent. A stored empty string is returned as is,
    /// and callers that test with IsNullOrEmpty treat the two cases alike.
    /// </summary>
    static String GetString(Dictionary<String, String> dane, String key, String defaultValue)
    {
      String val;
      if (!dane.TryGetValue(key, out val))
        return defaultValue;
      return val;
    }

    internal static void PrintZalacznik2(long idElement)
    {
      if (!Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Zalacznik2, idElement))
        return;

      PrintInstruction.PrintTextParameter tekst;

      tekst = new PrintInstruction.PrintTextParameter();
      tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "labelTitle", "labelTitle");
      tekst.format.Alignment = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header2.wyrownanie;
      tekst.font = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header2.font;
      tekst.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header2.fontColor;
      PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tekst, PrintInstruction.BorderTyp.Normal,
        ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header2.backgroundColor);
      PrintInstruction.CursorY += 10;

      // Loads the shared data only when the field is null; it is cleared and set to null at the
      // end of this method.
      if (dane == null)
        dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Zalacznik2, idElement);

      PrintInstruction.PrintTextParameter tmp = new PrintInstruction.PrintTextParameter();

      float startX = PrintInstruction.obszarZadruku.X;
      float startY = PrintInstruction.CursorY;
      float maxY = PrintInstruction.CursorY;
      // The four column widths are 20, 40, 20 and 20 percent of the print width. Example: a width
      // of 700 gives 140, 280, 140 and 140 px, which together fill the area.
      float part1Width = PrintInstruction.obszarZadruku.Width * 0.2f;
      float part2Width = PrintInstruction.obszarZadruku.Width * 0.4f;
      float part3Width = PrintInstruction.obszarZadruku.Width * 0.2f;
      float part4Width = PrintInstruction.obszarZadruku.Width * 0.2f;
      tmp.font = czcionkaSmall;
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_1_1_1", "label_1_1_1");
      tmp.width_pix = part1Width;
      // The first header cell stacks a label and two checkboxes. Its total height becomes the
      // starting header row height.
      float Y = PrintInstruction.PrintText(startX, maxY, tmp, PrintInstruction.BorderTyp.Empty);
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_1_1_2", "label_1_1_2");
      Y = PrintInstruction.PrintCheckBox(startX, Y, tmp, GetBool(dane, "label_1_1_2"), part1Width, PrintInstruction.BorderTyp.Empty);
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_1_1_3", "label_1_1_3");
      Y = PrintInstruction.PrintCheckBox(startX, Y, tmp, GetBool(dane, "label_1_1_3"), part1Width, PrintInstruction.BorderTyp.Empty);
      float heightMax = Y - maxY;
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_2_1_1", "label_2_1_1");
      // The other header cells are centred vertically, and heightMax is passed as their height so
      // they fill the row. If one of them is taller, heightMax grows, but the cells already drawn
      // keep the height they were given.
      tmp.format.LineAlignment = StringAlignment.Center;
      tmp.width_pix = part2Width;
      Y = PrintInstruction.PrintText(startX + part1Width, maxY, tmp, PrintInstruction.BorderTyp.Empty, heightMax);
      if ((Y - maxY) > heightMax)
        heightMax = Y - maxY;
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_3_1_1", "label_3_1_1");
      tmp.format.LineAlignment = StringAlignment.Center;
      tmp.width_pix = part3Width;
      Y = PrintInstruction.PrintText(startX + part1Width + part2Width, maxY, tmp, PrintInstruction.BorderTyp.Empty, heightMax);
      if ((Y - maxY) > heightMax)
        heightMax = Y - maxY;
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_4_1_1", "label_4_1_1");
      tmp.format.LineAlignment = StringAlignment.Center;
      tmp.width_pix = part4Width;
      Y = PrintInstruction.PrintText(startX + part1Width + part2Width + part3Width, maxY, tmp, PrintInstruction.BorderTyp.Empty, heightMax);
      if ((Y - maxY) > heightMax)
        heightMax = Y - maxY;

      // A full-width rule separates the header row from the body.
      PrintInstruction.PrintLine(new RectangleF(startX, maxY + heightMax, PrintInstruction.obszarZadruku.Width, 0), PrintInstruction.BorderTyp.Normal);
      float maxY2 = maxY + heightMax;

      float Y2;
      // A fresh StringFormat drops the vertical centring used for the header cells.
      tmp.format = new StringFormat();
      tmp.width_pix = part1Width;
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_1_2_1", "label_1_2_1");
      Y = PrintInstruction.PrintText(startX, maxY2, tmp, PrintInstruction.BorderTyp.Empty);
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_1_2_2", "label_1_2_2");
      Y = PrintInstruction.PrintCheckBox(startX, Y, tmp, GetBool(dane, "label_1_2_2"), part1Width, PrintInstruction.BorderTyp.Empty);
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_1_2_3", "label_1_2_3");
      Y = PrintInstruction.PrintCheckBox(startX, Y, tmp, GetBool(dane, "label_1_2_3"), part1Width, PrintInstruction.BorderTyp.Empty);
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_1_2_4", "label_1_2_4");
      Y = PrintInstruction.PrintCheckBox(startX, Y, tmp, GetBool(dane, "label_1_2_4"), part1Width, PrintInstruction.BorderTyp.Empty);
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_1_2_5", "label_1_2_5");
      Y = PrintInstruction.PrintCheckBox(startX, Y, tmp, GetBool(dane, "label_1_2_5"), part1Width, PrintInstruction.BorderTyp.Empty);
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_1_2_6", "label_1_2_6");
      Y = PrintInstruction.PrintCheckBox(startX, Y, tmp, GetBool(dane, "label_1_2_6"), part1Width, PrintInstruction.BorderTyp.Empty);
      // Leaves 3 px on each side of a rule drawn across column 1 only, between its six checkbox
      // rows and the last checkbox.
      Y += 3;
      PrintInstruction.PrintLine(new RectangleF(startX, Y, part1Width, 0), PrintInstruction.BorderTyp.Normal);
      Y += 3;
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_1_3_1", "label_1_3_1");
      Y = PrintInstruction.PrintCheckBox(startX, Y, tmp, GetBool(dane, "label_1_3_1"), part1Width, PrintInstruction.BorderTyp.Empty);
      // heightMax now tracks the body row, starting from the height of column 1.
      heightMax = Y - maxY2;

      tmp.format = new StringFormat();

      // Column 2 is split into two sub-columns of equal width, each filled top to bottom from the
      // body's top edge.
      float part22Width = part2Width / 2f;
      float startX2 = startX + part1Width;
      tmp.width_pix = part22Width;
      Y2 = maxY2;
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_2_2_1", "label_2_2_1");
      Y2 = PrintInstruction.PrintCheckBox(startX2, Y2, tmp, GetBool(dane, "label_2_2_1"), part22Width, PrintInstruction.BorderTyp.Empty);
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_2_2_2", "label_2_2_2");
      Y2 = PrintInstruction.PrintCheckBox(startX2, Y2, tmp, GetBool(dane, "label_2_2_2"), part22Width, PrintInstruction.BorderTyp.Empty);
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_2_2_3", "label_2_2_3");
      Y2 = PrintInstruction.PrintCheckBox(startX2, Y2, tmp, GetBool(dane, "label_2_2_3"), part22Width, PrintInstruction.BorderTyp.Empty);
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_2_2_4", "label_2_2_4");
      Y2 = PrintInstruction.PrintCheckBox(startX2, Y2, tmp, GetBool(dane, "label_2_2_4"), part22Width, PrintInstruction.BorderTyp.Empty);
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_2_2_5", "label_2_2_5");
      Y2 = PrintInstruction.PrintCheckBox(startX2, Y2, tmp, GetBool(dane, "label_2_2_5"), part22Width, PrintInstruction.BorderTyp.Empty);
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_2_2_6", "label_2_2_6");
      Y2 = PrintInstruction.PrintCheckBox(startX2, Y2, tmp, GetBool(dane, "label_2_2_6"), part22Width, PrintInstruction.BorderTyp.Empty);
      if (heightMax < (Y2 - maxY2))
        heightMax = Y2 - maxY2;
      startX2 = startX + part1Width + part22Width;
      Y2 = maxY2;
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_2_2_7", "label_2_2_7");
      Y2 = PrintInstruction.PrintCheckBox(startX2, Y2, tmp, GetBool(dane, "label_2_2_7"), part22Width, PrintInstruction.BorderTyp.Empty);
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_2_2_8", "label_2_2_8");
      Y2 = PrintInstruction.PrintCheckBox(startX2, Y2, tmp, GetBool(dane, "label_2_2_8"), part22Width, PrintInstruction.BorderTyp.Empty);
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_2_2_9", "label_2_2_9");
      Y2 = PrintInstruction.PrintCheckBox(startX2, Y2, tmp, GetBool(dane, "label_2_2_9"), part22Width, PrintInstruction.BorderTyp.Empty);
      // Up to three extra entries whose text comes from the textBox keys are printed only when
      // that text is non-empty; the checked state comes from the matching label keys.
      tmp.text = GetString(dane, "textBox_2_2_10", null);
      if (!String.IsNullOrEmpty(tmp.text))
        Y2 = PrintInstruction.PrintCheckBox(startX2, Y2, tmp, GetBool(dane, "label_2_2_10"), part22Width, PrintInstruction.BorderTyp.Empty);
      tmp.text = GetString(dane, "textBox_2_2_11", null);
      if (!String.IsNullOrEmpty(tmp.text))
        Y2 = PrintInstruction.PrintCheckBox(startX2, Y2, tmp, GetBool(dane, "label_2_2_11"), part22Width, PrintInstruction.BorderTyp.Empty);
      tmp.text = GetString(dane, "textBox_2_2_12", null);
      if (!String.IsNullOrEmpty(tmp.text))
        Y2 = PrintInstruction.PrintCheckBox(startX2, Y2, tmp, GetBool(dane, "label_2_2_12"), part22Width, PrintInstruction.BorderTyp.Empty);
      if (heightMax < (Y2 - maxY2))
        heightMax = Y2 - maxY2;

      // Column 3 alternates label text and stored values; a missing value prints " --- ".
      startX2 = startX + part1Width + part2Width;
      tmp.width_pix = part3Width;
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_3_2_1", "label_3_2_1");
      Y2 = PrintInstruction.PrintText(startX2, maxY2, tmp, PrintInstruction.BorderTyp.Empty);
      tmp.text = GetString(dane, "textBox_3_2_1", " --- ");
      Y2 = PrintInstruction.PrintText(startX2, Y2, tmp, PrintInstruction.BorderTyp.Empty);
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_3_2_2", "label_3_2_2");
      Y2 = PrintInstruction.PrintText(startX2, Y2, tmp, PrintInstruction.BorderTyp.Empty);
      tmp.text = GetString(dane, "textBox_3_2_2", " --- ");
      Y2 = PrintInstruction.PrintText(startX2, Y2, tmp, PrintInstruction.BorderTyp.Empty);
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_3_2_3", "label_3_2_3");
      Y2 = PrintInstruction.PrintText(startX2, Y2, tmp, PrintInstruction.BorderTyp.Empty);
      tmp.text = GetString(dane, "textBox_3_2_3", " --- ");
      Y2 = PrintInstruction.PrintText(startX2, Y2, tmp, PrintInstruction.BorderTyp.Empty);
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_3_2_4", "label_3_2_4");
      Y2 = PrintInstruction.PrintText(startX2, Y2, tmp, PrintInstruction.BorderTyp.Empty);
      tmp.text = GetString(dane, "textBox_3_2_4", " --- ");
      Y2 = PrintInstruction.PrintText(startX2, Y2, tmp, PrintInstruction.BorderTyp.Empty);
      if (heightMax < (Y2 - maxY2))
        heightMax = Y2 - maxY2;

      startX2 = startX + part1Width + part2Width + part3Width;
      tmp.width_pix = part4Width;
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_4_2_1", "label_4_2_1");
      Y2 = PrintInstruction.PrintText(startX2, maxY2, tmp, PrintInstruction.BorderTyp.Empty);
      tmp.text = GetString(dane, "textBox_4_2_1", " --- ");
      Y2 = PrintInstruction.PrintText(startX2, Y2, tmp, PrintInstruction.BorderTyp.Empty);
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_4_2_2", "label_4_2_2");
      Y2 = PrintInstruction.PrintText(startX2, Y2, tmp, PrintInstruction.BorderTyp.Empty);
      tmp.text = GetString(dane, "textBox_4_2_2", " --- ");
      Y2 = PrintInstruction.PrintText(startX2, Y2, tmp, PrintInstruction.BorderTyp.Empty);
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_4_2_3", "label_4_2_3");
      Y2 = PrintInstruction.PrintText(startX2, Y2, tmp, PrintInstruction.BorderTyp.Empty);
      tmp.text = GetString(dane, "textBox_4_2_3", " --- ");
      Y2 = PrintInstruction.PrintText(startX2, Y2, tmp, PrintInstruction.BorderTyp.Empty);
      if (heightMax < (Y2 - maxY2))
        heightMax = Y2 - maxY2;

      // The body ends at the bottom of its tallest column.
      Y = maxY2 + heightMax;

      // The outer frame and the three column dividers are drawn last, because the total height is
      // known only after all columns are printed. The dividers span the header and the body.
      PrintInstruction.PrintBorder(new RectangleF(startX, startY, PrintInstruction.obszarZadruku.Width, Y - startY), PrintInstruction.BorderTyp.Normal);
      PrintInstruction.PrintLine(new RectangleF(startX + part1Width, startY, 0, Y - startY), PrintInstruction.BorderTyp.Normal);
      PrintInstruction.PrintLine(new RectangleF(startX + part1Width + part2Width, startY, 0, Y - startY), PrintInstruction.BorderTyp.Normal);
      PrintInstruction.PrintLine(new RectangleF(startX + part1Width + part2Width + part3Width, startY, 0, Y - startY), PrintInstruction.BorderTyp.Normal);
      // Clears and releases the shared dictionary so the next attachment loads its own data.
      dane.Clear();
      dane = null;
      PrintInstruction.CursorY = Y + 10;
    }

    internal static void PrintZalacznik3(long idElement)
    {
      if (!Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Zalacznik3, idElement))
        return;

      PrintInstruction.PrintTextParameter tekst;

      tekst = new PrintInstruction.PrintTextParameter();
      tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik3", "labelTitle", "labelTitle");
      tekst.format.Alignment = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header2.wyrownanie;
      tekst.font = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header2.font;
      tekst.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header2.fontColor;
      PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tekst, PrintInstruction.BorderTyp.Normal,
        ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header2.backgroundColor);
      PrintInstruction.CursorY += 10;

      if (dane == null)
        dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Zalacznik3, idElement);

      // Column 1 takes 55 percent and each of the three check columns takes 15 percent, summing to
      // the full width. Example: a width of 700 gives 385 and 105 px.
      float startX = PrintInstruction.obszarZadruku.X;
      float startY = PrintInstruction.CursorY;
      float part1Width = PrintInstruction.obszarZadruku.Width * 0.55f;
      float part2Width = PrintInstruction.obszarZadruku.Width * 0.15f;
      float maxY = PrintInstruction.CursorY;
      float Y = maxY;

      PrintInstruction.PrintTextParameter tmp = new PrintInstruction.PrintTextParameter();
      tmp.font = czcionkaSmall;
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik3", "label_2_1_1", "label_2_1_1");
      // A bordered header spans all three check columns, and three bordered sub-headers sit below
      // it. maxY ends at the bottom of the tallest sub-header.
      tmp.width_pix = part2Width * 3;
      float Y2 = PrintInstruction.PrintText(startX + part1Width, Y, tmp, PrintInstruction.BorderTyp.Normal);
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik3", "label_2_2_1", "label_2_2_1");
      tmp.width_pix = part2Width;
      float Y3 = PrintInstruction.PrintText(startX + part1Width, Y2, tmp, PrintInstruction.BorderTyp.Normal);
      maxY = Y3;
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik3", "label_3_2_1", "label_3_2_1");
      Y3 = PrintInstruction.PrintText(startX + part1Width + part2Width, Y2, tmp, PrintInstruction.BorderTyp.Normal);
      if (maxY < Y3)
        maxY = Y3;
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik3", "label_4_2_1", "label_4_2_1");
      Y3 = PrintInstruction.PrintText(startX + part1Width + part2Width * 2, Y2, tmp, PrintInstruction.BorderTyp.Normal);
      if (maxY < Y3)
        maxY = Y3;

      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik3", "label_1_1_1", "label_1_1_1");
      tmp.width_pix = part1Width;
      // The left header cell is drawn after the right side so it can be given the combined height
      // (maxY - Y) of both right header rows.
      Y2 = PrintInstruction.PrintText(startX, Y, tmp, PrintInstruction.BorderTyp.Normal, maxY - Y, 0, false);
      if (maxY < Y2)
        maxY = Y2;

      // Y marks the bottom of the header and the top of the body; the body frame is drawn from
      // here.
      Y = maxY;
      float Y4 = Y;

      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik3", "label_1_3_1", "label_1_3_1");
      tmp.width_pix = part1Width;
      // Each body row prints its label first. The label's height (Y2 - Y4) is then passed to the
      // row's checkboxes so they match it.
      Y2 = PrintInstruction.PrintText(startX, Y4, tmp, PrintInstruction.BorderTyp.Empty);
      if (maxY < Y2)
        maxY = Y2;
      tmp.text = "";
      // The checkboxes have no text and are inset 10 px in each check column. Example: with
      // 385/105 px widths they start at 395, 500 and 605 and are 95 px wide. Only the third
      // checkbox's returned Y updates maxY.
      PrintInstruction.PrintCheckBox(startX + part1Width + 10, Y4, tmp, GetBool(dane, "checkBox_2_3_1"), part2Width - 10, PrintInstruction.BorderTyp.Empty, Y2 - Y4);
      PrintInstruction.PrintCheckBox(startX + part1Width + part2Width + 10, Y4, tmp, GetBool(dane, "checkBox_3_3_1"), part2Width - 10, PrintInstruction.BorderTyp.Empty, Y2 - Y4);
      Y2 = PrintInstruction.PrintCheckBox(startX + part1Width + part2Width * 2 + 10, Y4, tmp, GetBool(dane, "checkBox_4_3_1"), part2Width - 10, PrintInstruction.BorderTyp.Empty, Y2 - Y4);
      if (maxY < Y2)
        maxY = Y2;

      Y4 = maxY;

      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik3", "label_1_3_2", "label_1_3_2");
      tmp.width_pix = part1Width;
      Y2 = PrintInstruction.PrintText(startX, Y4, tmp, PrintInstruction.BorderTyp.Empty, maxY - Y);
      if (maxY < Y2)
        maxY = Y2;
      tmp.text = "";
      PrintInstruction.PrintCheckBox(startX + part1Width + 10, Y4, tmp, GetBool(dane, "checkBox_2_3_2"), part2Width - 10, PrintInstruction.BorderTyp.Empty, Y2 - Y4);
      PrintInstruction.PrintCheckBox(startX + part1Width + part2Width + 10, Y4, tmp, GetBool(dane, "checkBox_3_3_2"), part2Width - 10, PrintInstruction.BorderTyp.Empty, Y2 - Y4);
      Y2 = PrintInstruction.PrintCheckBox(startX + part1Width + part2Width * 2 + 10, Y4, tmp, GetBool(dane, "checkBox_4_3_2"), part2Width - 10, PrintInstruction.BorderTyp.Empty, Y2 - Y4);
      if (maxY < Y2)
        maxY = Y2;

      Y4 = maxY;

      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik3", "label_1_3_3", "label_1_3_3");
      tmp.width_pix = part1Width;
      Y2 = PrintInstruction.PrintText(startX, Y4, tmp, PrintInstruction.BorderTyp.Empty);
      if (maxY < Y2)
        maxY = Y2;
      tmp.text = "";
      PrintInstruction.PrintCheckBox(startX + part1Width + 10, Y4, tmp, GetBool(dane, "checkBox_2_3_3"), part2Width - 10, PrintInstruction.BorderTyp.Empty, Y2 - Y4);
      PrintInstruction.PrintCheckBox(startX + part1Width + part2Width + 10, Y4, tmp, GetBool(dane, "checkBox_3_3_3"), part2Width - 10, PrintInstruction.BorderTyp.Empty, Y2 - Y4);
      Y2 = PrintInstruction.PrintCheckBox(startX + part1Width + part2Width * 2 + 10, Y4, tmp, GetBool(dane, "checkBox_4_3_3"), part2Width - 10, PrintInstruction.BorderTyp.Empty, Y2 - Y4);
      if (maxY < Y2)
        maxY = Y2;

      // An optional fourth row is printed only when its free-text label is non-empty.
      tmp.text = GetString(dane, "textBox_1_3_5", null);
      if (!String.IsNullOrEmpty(tmp.text))
      {
        Y4 = maxY;
        tmp.width_pix = part1Width;
        Y2 = PrintInstruction.PrintText(startX, Y4, tmp, PrintInstruction.BorderTyp.Empty);
        if (maxY < Y2)
          maxY = Y2;
        tmp.text = "";
        PrintInstruction.PrintCheckBox(startX + part1Width + 10, Y4, tmp, GetBool(dane, "checkBox_2_3_5"), part2Width - 10, PrintInstruction.BorderTyp.Empty, Y2 - Y4);
        PrintInstruction.PrintCheckBox(startX + part1Width + part2Width + 10, Y4, tmp, GetBool(dane, "checkBox_3_3_5"), part2Width - 10, PrintInstruction.BorderTyp.Empty, Y2 - Y4);
        Y2 = PrintInstruction.PrintCheckBox(startX + part1Width + part2Width * 2 + 10, Y4, tmp, GetBool(dane, "checkBox_4_3_5"), part2Width - 10, PrintInstruction.BorderTyp.Empty, Y2 - Y4);
        if (maxY < Y2)
          maxY = Y2;

      }

      // Frames the body rows from the header bottom down to the lowest row.
      PrintInstruction.PrintBorder(new RectangleF(startX, Y, PrintInstruction.obszarZadruku.Width, maxY - Y), PrintInstruction.BorderTyp.Normal);

      // The notes block starts right below the table. Stored values are indented 10 px under their
      // labels, and a missing value prints " --- ".
      startY = maxY;
      Y4 = startY;
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik3", "label_1_4_1", "label_1_4_1");
      tmp.width_pix = PrintInstruction.obszarZadruku.Width;
      Y4 = PrintInstruction.PrintText(startX, Y4, tmp, PrintInstruction.BorderTyp.Empty);
      tmp.text = GetString(dane, "textBox_1_4_2", " --- ");
      tmp.width_pix = PrintInstruction.obszarZadruku.Width - 10;
      Y4 = PrintInstruction.PrintText(startX + 10, Y4, tmp, PrintInstruction.BorderTyp.Empty);
      tmp.text = PrintInstruction.printLang.ReadString("ControlZalacznik3", "label_1_4_3", "label_1_4_3");
      tmp.width_pix = PrintInstruction.obszarZadruku.Width;
      Y4 = PrintInstruction.PrintText(startX, Y4, tmp, PrintInstruction.BorderTyp.Empty);
      tmp.text = GetString(dane, "textBox_1_4_4", " --- ");
      tmp.width_pix = PrintInstruction.obszarZadruku.Width - 10;
      Y4 = PrintInstruction.PrintText(startX + 10, Y4, tmp, PrintInstruction.BorderTyp.Empty);
      // Frames the notes block, whose height is known only after its last value is printed.
      PrintInstruction.PrintBorder(new RectangleF(startX, startY, PrintInstruction.obszarZadruku.Width, Y4 - startY), PrintInstruction.BorderTyp.Normal);

      // Leaves 10 px below the section and releases the shared data for the next attachment.
      PrintInstruction.CursorY = Y4 + 10;
      dane = null;
    }

    internal static void PrintZalacznik4(long idElement)
    {
      if (!Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Zalacznik4, idElement))
        return;

      PrintInstruction.PrintTextParameter tekst;

      tekst = new PrintInstruction.PrintTextParameter();
      tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik4", "labelTitle", "labelTitle");
      tekst.format.Alignment = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header2.wyrownanie;
      tekst.font = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header2.font;
      tekst.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header2.fontColor;
      PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tekst, PrintInstruction.BorderTyp.Normal,
        ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header2.backgroundColor);
      PrintInstruction.CursorY += 10;

      // Loads the shared data only when the field is null; it is set back to null at the end of
      // this method.
      if (dane == null)
        dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Zalacznik4, idElement);

      float startX = PrintInstruction.obszarZadruku.X;
      float startY = PrintInstruction.CursorY;


      // Labels use a bold 10 pt font and values use the small font.
      PrintInstruction.PrintTextParameter txtLabel = new PrintInstruction.PrintTextParameter();
      txtLabel.font = new Font(czcionkaMiddle, FontStyle.Bold);

      PrintInstruction.PrintTextParameter txtValue = new PrintInstruction.PrintTextParameter();
      txtValue.font = czcionkaSmall;

      // The labels of this attachment are read from Program.interfaceLang, whereas the other
      // attachments read their labels from PrintInstruction.printLang.
      txtLabel.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label1", "label1");
      PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, txtLabel, PrintInstruction.BorderTyp.Empty);
      String val;
      if (dane.TryGetValue("textBox1", out val))
        txtValue.text = val;
      else
        txtValue.text = "---------";
      // Values printed under their labels are indented 5 px, and 5 px are added below them. A
      // missing key prints a dashed placeholder.
      PrintInstruction.CursorY = 5 + PrintInstruction.PrintText(startX + 5, PrintInstruction.CursorY, txtValue, PrintInstruction.BorderTyp.Empty);

      txtLabel.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label2", "label2");
      if (dane.TryGetValue("dateTime2", out val))
        txtValue.text = val;
      else
        txtValue.text = "---------";
      // This label and its value print on one line, followed by the same 5 px gap.
      PrintInstruction.CursorY = 5 + PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, txtLabel, txtValue,
        PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Empty);

      txtLabel.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label3", "label3");
      PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, txtLabel, PrintInstruction.BorderTyp.Empty);
      if (dane.TryGetValue("textBox3", out val))
        txtValue.text = val;
      else
        txtValue.text = "---------";
      PrintInstruction.CursorY = 5 + PrintInstruction.PrintText(startX + 5, PrintInstruction.CursorY, txtValue, PrintInstruction.BorderTyp.Empty);

      txtLabel.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label4", "label4");
      PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, txtLabel, PrintInstruction.BorderTyp.Empty);
      if (dane.TryGetValue("textBox4", out val))
        txtValue.text = val;
      else
        txtValue.text = "---------";
      PrintInstruction.CursorY = 5 + PrintInstruction.PrintText(startX + 5, PrintInstruction.CursorY, txtValue, PrintInstruction.BorderTyp.Empty);

      // page1
      txtLabel.text = Program.interfaceLang.ReadStringFromValue("ControlZalacznik4", "page1", "Text", "page1").Replace('\n', ' ');
      // Each group heading has its newlines flattened into spaces and is followed by a 5 px gap.
      PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, txtLabel, PrintInstruction.BorderTyp.Empty) + 5;

      txtLabel.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label1Point_a", "label1Point_a");
      // The stored values are printed as they are, with no lookup into an option list.
      if (dane.TryGetValue("comboBox1a", out val))
        txtValue.text = val;
      else
        txtValue.text = "---------";
      PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(startX + 5, PrintInstruction.CursorY, txtLabel, txtValue,
        PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Empty);

      txtLabel.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label1Point_b", "label1Point_b");
      if (dane.TryGetValue("comboBox1b", out val))
        txtValue.text = val;
      else
        txtValue.text = "---------";
      PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(startX + 5, PrintInstruction.CursorY, txtLabel, txtValue,
        PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Empty);

      txtLabel.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label1Point_c", "label1Point_c");
      if (dane.TryGetValue("comboBox1c", out val))
        txtValue.text = val;
      else
        txtValue.text = "---------";
      PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(startX + 5, PrintInstruction.CursorY, txtLabel, txtValue,
        PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Empty);

      txtLabel.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label1Point_d", "label1Point_d");
      if (dane.TryGetValue("comboBox1d", out val))
        txtValue.text = val;
      else
        txtValue.text = "---------";
      PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(startX + 5, PrintInstruction.CursorY, txtLabel, txtValue,
        PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Empty);

      // page2
      txtLabel.text = Program.interfaceLang.ReadStringFromValue("ControlZalacznik4", "page2", "Text", "page2").Replace('\n', ' ');
      PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, txtLabel, PrintInstruction.BorderTyp.Empty) + 5;

      txtLabel.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label2Point_a", "label2Point_a");
      if (dane.TryGetValue("textBox2a", out val))
        txtValue.text = val;
      else
        txtValue.text = "---------";
      PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(startX + 5, PrintInstruction.CursorY, txtLabel, txtValue,
        PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Empty);

      txtLabel.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label2Point_b", "label2Point_b");
      if (dane.TryGetValue("textBox2b", out val))
        txtValue.text = val;
      else
        txtValue.text = "---------";
      PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(startX + 5, PrintInstruction.CursorY, txtLabel, txtValue,
        PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Empty);

      txtLabel.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label2Point_c", "label2Point_c");
      if (dane.TryGetValue("textBox2c", out val))
        txtValue.text = val;
      else
        txtValue.text = "---------";
      PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(startX + 5, PrintInstruction.CursorY, txtLabel, txtValue,
        PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Empty);

      txtLabel.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label2Point_d", "label2Point_d");
      if (dane.TryGetValue("textBox2d", out val))
        txtValue.text = val;
      else
        txtValue.text = "---------";
      PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(startX + 5, PrintInstruction.CursorY, txtLabel, txtValue,
        PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Empty);

      // page3
      txtLabel.text = Program.interfaceLang.ReadStringFromValue("ControlZalacznik4", "page3", "Text", "page3").Replace('\n', ' ');
      PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, txtLabel, PrintInstruction.BorderTyp.Empty) + 5;

      txtLabel.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label3a", "label3a");
      PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, txtLabel, PrintInstruction.BorderTyp.Empty);
      if (dane.TryGetValue("textBox3a", out val))
        txtValue.text = val;
      else
        txtValue.text = "---------";
      PrintInstruction.CursorY = 5 + PrintInstruction.PrintText(startX + 5, PrintInstruction.CursorY, txtValue, PrintInstruction.BorderTyp.Empty);

      // The scheme image is optional; when it is null, the cursor just moves down 10 px.
      System.Drawing.Image sch = Program.protokol.Zasoby.GetImageFromObiekt(idElement, "MetrykaSchemat");
      // The image is scaled proportionally into the rectangle from the cursor to the bottom of the
      // print area, across the full width.
      if (sch != null)
        PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, sch,
          new RectangleF(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY));
      // When an image was drawn, the cursor moves to the bottom of the print area, so any later
      // attachment finds no free space on this page.
      PrintInstruction.CursorY = sch != null ? PrintInstruction.obszarZadruku.Bottom : PrintInstruction.CursorY + 10;
      // Releases the shared data so the next call reloads it.
      dane = null;
    }


  }
}
