/*
 * Turns readings imported from a measuring meter into rows of the R37 protocol table and shows
 * them in the grid. The three meter entry points (append, insert at the cursor, overwrite the
 * current row) all call ProduceResults. It normalises the raw meter data, maps meter field names
 * to table columns using the database "importFrom" section, and builds one column dictionary per
 * row. ParseTABScore splits composite RCD field names into measurement type and shape lines, which
 * stack into multi-line cells. The resulting rows go to protocolTable, whose ReLoadRow count is
 * then used to rebuild or extend the grid rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using Reader5;
using LanteNo.DastawcyDanych.Protocol.Table;
using LanteNo.DastawcyDanych.BazaDanych;
using ComponentFactory.Krypton.Toolkit;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// R37 table form that adds the general-conditions control in a flow panel above the grid and
    /// overrides the meter import handlers of parentTableForm.
    /// </summary>
    internal class tableR37Form : parentTableForm
    {
        /// <summary>
        /// Designer component container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// General-conditions control created in InitializeComponent and later moved into
        /// _flowLayoutPanel by PreperateControls.
        /// </summary>
        private tableR37WarunkiOgolne tableWarunkiOgolne;
        /// <summary>
        /// Created with the form; it gets its layout settings and the general-conditions control in
        /// PreperateControls.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();
        /// <summary>
        /// InitializeComponent must run first because it creates tableWarunkiOgolne, which is then
        /// exposed to the base class as kontrolkaWarunkowOgolnych and given this form and the grid.
        /// The upper panel's save and cancel buttons are hidden, and the measuring-point filter is
        /// set to receiving points.
        /// </summary>
        public tableR37Form()
        {
            InitializeComponent();
            this.kontrolkaWarunkowOgolnych = this.tableWarunkiOgolne;
            this.kontrolkaWarunkowOgolnych.owner = this;
            this.kontrolkaWarunkowOgolnych.dataGridView = this.dataGridView;
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;
            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;
        }

        /// <summary>
        /// The protocol table must exist before initialiseControl and ReloadLang run. Hiding the
        /// TAB_Norm column comes last because the column has to exist in the grid by then.
        /// </summary>
        public tableR37Form(long TREk_1_ID) : this()
        {
            this.protocolTable = new ProtocolTableR37(TREk_1_ID);
            PreperateControls();
            this.initialiseControl();
            this.ReloadLang();
            this.dataGridView.Columns["TAB_Norm"].Visible = false;
        }

        /// <summary>
        /// Adding the control to the flow panel takes it out of PanelGorny.Panel, where the
        /// designer placed it. The flow panel, docked to fill, then becomes the single host added
        /// to that panel.
        /// </summary>
        private void PreperateControls()
        {
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 100;
            _flowLayoutPanel.Controls.Add(this.tableWarunkiOgolne);
            _flowLayoutPanel.Dock = DockStyle.Fill;
            this.PanelGorny.Panel.Controls.Add(_flowLayoutPanel);
        }

        /// <summary>
        /// Renames the twenty MIE_RCD_ field names to the RCDAuto_ naming, so that splitting on '_'
        /// gives the same part layout. For example, "MIE_RCD_ta05xSINplus" becomes
        /// "RCDAuto_ta05_SinPlus", which splits into RCDAuto, ta05 and SinPlus. Any other name is
        /// returned unchanged.
        /// </summary>
        private static string ConvertMIE_RCDToRCDAuto(string mie)
        {
            switch (mie)
            {
                case "MIE_RCD_ta05xSINplus":
                    return "RCDAuto_ta05_SinPlus";
                case "MIE_RCD_ta05xSINmin":
                    return "RCDAuto_ta05_SinMinus";
                case "MIE_RCD_ta1xSINplus":
                    return "RCDAuto_ta1_SinPlus";
                case "MIE_RCD_ta1xSINmin":
                    return "RCDAuto_ta1_SinMinus";
                case "MIE_RCD_ta2xSINplus":
                    return "RCDAuto_ta2_SinPlus";
                case "MIE_RCD_ta2xSINmin":
                    return "RCDAuto_ta2_SinMinus";
                case "MIE_RCD_ta5xSINplus":
                    return "RCDAuto_ta5_SinPlus";
                case "MIE_RCD_ta5xSINmin":
                    return "RCDAuto_ta5_SinMinus";
                case "MIE_RCD_IaSINplus":
                    return "RCDAuto_ia_SinPlus";
                case "MIE_RCD_IaSINmin":
                    return "RCDAuto_ia_SinMinus";
                case "MIE_RCD_IaPULSEplus":
                    return "RCDAuto_ia_PulsePlus";
                case "MIE_RCD_IaPULSEmin":
                    return "RCDAuto_ia_PulseMinus";
                case "MIE_RCD_ta05xPULSEplus":
                    return "RCDAuto_ta05_PulsePlus";
                case "MIE_RCD_ta05xPULSEmin":
                    return "RCDAuto_ta05_PulseMinus";
                case "MIE_RCD_ta1xPULSEplus":
                    return "RCDAuto_ta1_PulsePlus";
                case "MIE_RCD_ta1xPULSEmin":
                    return "RCDAuto_ta1_PulseMinus";
                case "MIE_RCD_ta2xPULSEplus":
                    return "RCDAuto_ta2_PulsePlus";
                case "MIE_RCD_ta2xPULSEmin":
                    return "RCDAuto_ta2_PulseMinus";
                case "MIE_RCD_ta5xPULSEplus":
                    return "RCDAuto_ta5_PulsePlus";
                case "MIE_RCD_ta5xPULSEmin":
                    return "RCDAuto_ta5_PulseMinus";
                default:
                    return mie;
            }
        }
        /// <summary>
        /// Builds the text for one RCD measurement from a meter field and its sibling keys
        /// polaName_MIN, polaName_MAX and polaName_Rate. Every out value ends with exactly one
        /// "\n", and an absent or empty value becomes a bare "\n". Because of this, the caller can
        /// concatenate several measurements and each line of the type, shape, value, limit and rate
        /// cells stays aligned.
        /// </summary>
        public static void ParseTABScore(Dictionary<string, string> results, string polaName, out string rcdPomType, out string rcdShape, out string value, out string minValue, out string maxValue, out string rate)
        {
            // The indexer throws when the key is missing; ProduceResults only calls this after
            // ContainsKey succeeds. A stored null value is treated as empty text.
            string data = results[polaName];
            if (data == null)
            {
                data = string.Empty;
            }
            // FirstOrDefault on a dictionary yields a default pair whose Value is null when the
            // key is absent, and the checks below turn that into a bare "\n".
            minValue = results.FirstOrDefault(x => x.Key == $"{polaName}_MIN").Value;
            maxValue = results.FirstOrDefault(x => x.Key == $"{polaName}_MAX").Value;
            rate = results.FirstOrDefault(x => x.Key == $"{polaName}_Rate").Value;
            if (string.IsNullOrEmpty(minValue))
            {
                minValue = "\n";
            }
            else
            {
                minValue = minValue + "\n";
            }

            if (string.IsNullOrEmpty(maxValue))
            {
                maxValue = "\n";
            }
            else
            {
                maxValue = maxValue + "\n";
            }

            if (string.IsNullOrEmpty(rate))
            {
                rate = "\n";
            }
            else
            {
                rate = rate + "\n";
            }

            // Only values whose text ends in " s" go through BraroraUnit.ParseValueToPrefixedValue
            // with EnumPrefix.NaN and EnumPrefix.m; all other values are kept as read.
            if (data.EndsWith(" s"))
            {
                data =BraroraUnit.ParseValueToPrefixedValue(data, EnumPrefix.NaN, EnumPrefix.m);
            }
            value = data + "\n";

            // Normalising here lets the MIE_RCD_ fields use the same part positions as the
            // RCDAuto_ fields in the checks below.
            if (polaName.StartsWith("MIE_RCD_")) {
                polaName = ConvertMIE_RCDToRCDAuto(polaName);
            }
            
            // For example, "RCDAuto_ta1_SinPlus" splits into three parts: RCDAuto, ta1 and
            // SinPlus.
            var nameParts = polaName.Split('_');

            // Earth resistance is detected either from the first part or, for longer names, from
            // the third part, compared in upper case for the first part only. It has no shape, so
            // the shape line is left empty.
            if (nameParts[0].ToUpperInvariant() == "RE" || (nameParts.Length >= 3 && nameParts[2] == "RE"))
            {
                rcdPomType = "Re\n";
                rcdShape = "\n";
                return;
            }
            else if (nameParts[0].ToUpperInvariant() == "UB" || (nameParts.Length >= 3 && nameParts[2] == "UB"))
            {
                // Same rule as above for Ub, again with an empty shape line.
                rcdPomType = "Ub\n";
                rcdShape = "\n";
                return;
            }
            //np. DC6mA_minus_RCD_EV_STANDARD OR DC6mASINplus
            if (nameParts[1].Contains("DC6mA"))
            {
                string type = nameParts[1];
                // Every MeasurementType whose name is a case-insensitive prefix of the second part
                // overwrites the type, so the last match in enum order wins. If nothing matches,
                // the raw second part is kept as the type text.
                foreach (ProtocolTableR37.MeasurementType enumValue in Enum.GetValues(typeof(ProtocolTableR37.MeasurementType)))
                {
                    if (nameParts[1].StartsWith(enumValue.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        type = ProtocolTableR37.MeasurementTypeDescriptions[enumValue];
                    }
                }

                rcdPomType = type + "\n";
                // The shape is "DCEV", plus "Minus" or "Plus" when the second part ends with that
                // lowercase word, e.g. a part ending in "plus" gives "DCEVPlus".
                rcdShape = "DCEV";
                if (nameParts[1].EndsWith("minus"))
                {
                    rcdShape += "Minus";
                }
                else if (nameParts[1].EndsWith("plus"))
                {
                    rcdShape += "Plus";
                }
                rcdShape += "\n";
            }
            else
            {
                // In this branch the third part is the shape (e.g. "SinPlus") and the second part
                // is the measurement type, so the name needs at least three parts.
                rcdShape = $"{nameParts[2]}\n";
                if (nameParts[1] == "ta05")
                {
                    rcdPomType = nameParts[1].Replace("05", "\u00A00,5") + "\n";
                }
                else if (nameParts[1].StartsWith("ta"))
                {
                    rcdPomType = nameParts[1].Replace("ta", "ta\u00A0") + "\n";
                }
                else if (nameParts[1].StartsWith("ia"))
                {
                    // E.g. "ia" becomes "Ia".
                    rcdPomType = nameParts[1].Replace("ia", "Ia") + "\n";
                }
                else
                {
                    rcdPomType = nameParts[1] + "\n";
                }
            }
        }
        /// <summary>
        /// Returns one column dictionary per meter row, ready for protocolTable. It returns null
        /// when the meter has no import mapping, when there is no data, or when an exception
        /// occurs, which is logged. When defaultWyniki is given (the overwrite path), those
        /// prepared rows are filled instead of new default rows generated at the end of the table.
        /// </summary>
        private List<Dictionary<string, object>> ProduceResults(EventArgDaneZmiernika dane, out string undoString, List<Dictionary<string, object>> defaultWyniki = null)
        {
            undoString = null;
            try
            {
                List<Dictionary<string, string>> dDane;
                // ESONEL data is first converted and then merged many-to-one; data from other
                // meters only has its RCD EV keys collapsed by GetRawData.
                if (dane.miernik == "ESONEL")
                {
                    dDane = protocolTable.TransformEsonel(dane.dane);
                    dDane = protocolTable.AgregateManyToOne(dDane);
                }
                else
                {
                    dDane = GetRawData(dane.dane);
                }
                // Each entry maps a table column name to a ';'-separated list of meter field names
                // that can supply it.
                Dictionary<string, string> stringMiara_NazwaSekcji = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
                if (stringMiara_NazwaSekcji?.Count > 0 && dDane.Count > 0)
                {
                    // The undo label's %1% placeholder receives the number of meter rows, e.g. "3"
                    // for three rows.
                    undoString = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dDane.Count.ToString());
                    // Wyniki[i] is paired with dDane[i] by index below, so the default rows are
                    // generated with the same count as the meter rows.
                    List<Dictionary<string, object>> Wyniki = defaultWyniki ?? protocolTable.GenerateDefaultDataToNewRowOnEnd(dDane.Count, GetWarunkiOgolne());
                    // Walking backwards means RemoveAt(i) and the renumbering of later rows never
                    // shift a row that is still to be processed.
                    for (int i = Wyniki.Count - 1; i > -1; i--)
                    {//  na sam koniec aby numerowanie pozycji się prawidłowo wyliczało 
                        // A meter title row becomes a table row of type 2 (long) carrying the
                        // title text. It takes no position number, so every later row with a
                        // ColumnNo has its number lowered by one; with rows numbered 1, 2 and 3
                        // and a title at index 0, the two rows after it become 1 and 2.
                        if(dDane[i].ContainsKey("TelbetorPE6_TitleRow"))
                        {
                            var row = Wyniki[i];
                            if (row.ContainsKey("TAB_RowTyp")) { row["TAB_RowTyp"] = 2L; } else { Wyniki[i].Add("TAB_RowTyp", 2L); }
                            row[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = Wyniki[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                            row.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dDane[i]["TelbetorPE6_Text"]);
                            Wyniki[i] = row;
                            // zmiana numeracji wierszy po wstawieniu dodatkowych wierszy (ReloadRow() obsluguje te dodatkowe wiersze i nie bierze ich pod uwagę)
                            for (int ii = i + 1; ii < Wyniki.Count; ii++)
                            {
                                if (Wyniki[ii].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                                {
                                    Wyniki[ii][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)Wyniki[ii][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                                }
                            }
                        }
                        else 
                        {
                            // These builders collect one line per matched TAB_Score field, so
                            // several RCD measurements end up as stacked lines in the same cells.
                            // They are written to the row and cleared once the mapping entry has
                            // been processed.
                            StringBuilder RcdPomTypValue = new StringBuilder();
                            StringBuilder RcdShapeValue = new StringBuilder();
                            StringBuilder idnMinValue = new StringBuilder();
                            StringBuilder idnMaxValue = new StringBuilder();
                            StringBuilder RateValue = new StringBuilder();
                            // Set only when an ordinary column (not TAB_Pom and not the RCD score
                            // group) receives a non-empty value; rows where this never happens are
                            // removed at the end.
                            bool OstatnioZapisanoRekord = false;
                            foreach (KeyValuePair<string, string> stringMiara in stringMiara_NazwaSekcji)
                            {
                                string wartoscValue = null;
                                // Leading and trailing ';' are trimmed first, so "A;B;" yields the
                                // two names A and B with no empty entry.
                                string[] DostepnePolaMiernika = stringMiara.Value.Trim(new char[1] { ';' }).Split(new char[1] { ';' });
                                // All listed fields are checked without stopping, so for most
                                // columns the last present field wins. TAB_FuseType is the
                                // exception: it stops at the first match.
                                for (int ii = 0; ii < DostepnePolaMiernika.Length; ii++)
                                {
                                    if (dDane[i].ContainsKey(DostepnePolaMiernika[ii]))
                                    {
                                        if (stringMiara.Key == "TAB_FuseType")
                                        {
                                            // A "Plus" in the meter text is shown as "+" in the
                                            // fuse type.
                                            wartoscValue = dDane[i][DostepnePolaMiernika[ii]].Replace("Plus", "+");
                                            break;
                                        }
                                        else if (stringMiara.Key == "TAB_Type")
                                        {
                                            string returnValue = dDane[i][DostepnePolaMiernika[ii]] ?? string.Empty;
                                            // The meter's delay description is matched
                                            // case-insensitively against FuseDeleyDescription, and
                                            // the matching key is stored as its integer code in
                                            // text form.
                                            wartoscValue = ((int)ProtocolTableR37.FuseDeleyDescription.FirstOrDefault(x => x.Value.ToLower() == returnValue.ToLower()).Key).ToString();
                                        }
                                        else if (stringMiara.Key == "TAB_Score")
                                        {
                                            // Each matched score field adds one line to every
                                            // builder and appends its value line to wartoscValue.
                                            ParseTABScore(dDane[i], DostepnePolaMiernika[ii], out string RCD_PomType, out string RCD_Shape, out string rcdValue, out string rcdMinValue, out string rcdMaxValue, out string rcdRateValue);
                                            RcdShapeValue.Append(RCD_Shape);
                                            RcdPomTypValue.Append(RCD_PomType);
                                            idnMinValue.Append(rcdMinValue);
                                            idnMaxValue.Append(rcdMaxValue);
                                            wartoscValue += rcdValue;
                                            RateValue.Append(rcdRateValue);

                                        }
                                        else
                                        {
                                            wartoscValue = dDane[i][DostepnePolaMiernika[ii]];
                                        }
                                    }
                                }
                                // The measured circuit comes from the meter fields for ESONEL. For
                                // other meters it comes from dane.functionOnTest, which is matched
                                // by position against the first four configured field names.
                                if (stringMiara.Key == "TAB_Pom")
                                {
                                    if (dane.miernik == "ESONEL")
                                    {
                                        for (int ii = 0; ii < DostepnePolaMiernika.Length; ii++)
                                        {
                                            // For ESONEL, the first configured field present in
                                            // the row is copied as is.
                                            if (dDane[i].TryGetValue(DostepnePolaMiernika[ii], out string value))
                                            {
                                                Wyniki[i].Add(stringMiara.Key, value);
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The first four configured names map to L-N, L-PE, L-PE
                                        // (RCD) and L-L. If functionOnTest with ';' removed equals
                                        // none of them, no TAB_Pom value is added.
                                        Dictionary<string, string> dict = new Dictionary<string, string>();
                                        dict.Add(DostepnePolaMiernika[0], "L-N");
                                        dict.Add(DostepnePolaMiernika[1], "L-PE");
                                        dict.Add(DostepnePolaMiernika[2], "L-PE (RCD)");
                                        dict.Add(DostepnePolaMiernika[3], "L-L");
                                        wartoscValue = dane.functionOnTest.Replace(";", "");
                                        foreach (KeyValuePair<string, string> x in dict)
                                        {
                                            if (x.Key.Equals(wartoscValue))
                                            {
                                                Wyniki[i].Add(stringMiara.Key, x.Value);
                                                break;
                                            }
                                        }
                                    }
                                }
                                else if (!string.IsNullOrEmpty(RcdPomTypValue.ToString()) && !string.IsNullOrEmpty(RcdShapeValue.ToString()))
                                {
                                    Wyniki[i].Add("TAB_Shape", RcdShapeValue.ToString());
                                    Wyniki[i].Add("TAB_PomType", RcdPomTypValue.ToString());
                                    Wyniki[i].Add("TAB_Score", wartoscValue);
                                    if (Enumerable.Range(0, idnMinValue.Length).Any(charIndex => idnMinValue[charIndex] != '\n'))
                                    {
                                        Wyniki[i].Add("TAB_LimitMin", idnMinValue.ToString());
                                    }
                                    if (Enumerable.Range(0, idnMaxValue.Length).Any(charIndex => idnMaxValue[charIndex] != '\n'))
                                    {
                                        Wyniki[i].Add("TAB_LimitMax", idnMaxValue.ToString());
                                    }

                                    if (Enumerable.Range(0, RateValue.Length).Any(charIndex => RateValue[charIndex] != '\n'))
                                    {
                                        Wyniki[i].Add("TAB_Rate", RateValue.ToString());
                                    }
                                    RcdShapeValue.Clear();
                                    RcdPomTypValue.Clear();
                                    idnMinValue.Clear();
                                    idnMaxValue.Clear();
                                    RateValue.Clear();
                                }
                                else if (!string.IsNullOrEmpty(wartoscValue))
                                {
                                    // Any default value already present for the column is removed
                                    // first, because Dictionary.Add throws on a duplicate key.
                                    if (Wyniki[i].ContainsKey(stringMiara.Key)) { Wyniki[i].Remove(stringMiara.Key); }
                                    // A value that parses in the default unit is stored as a
                                    // decimal. If the text starts with '>' or '<', the rest is
                                    // parsed again and the sign is kept in a string such as
                                    // ">0.5"; if that second parse fails, the column stays unset.
                                    if (BraroraUnit.ParseToDefaultUnit(wartoscValue, out decimal value))
                                    {
                                        if (wartoscValue.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(wartoscValue.Substring(1), out value))
                                            {
                                                wartoscValue = ">" + value.ToString();
                                                Wyniki[i].Add(stringMiara.Key, wartoscValue);
                                            }
                                        }
                                        else if (wartoscValue.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(wartoscValue.Substring(1), out value))
                                            {
                                                wartoscValue = "<" + value.ToString();
                                                Wyniki[i].Add(stringMiara.Key, wartoscValue);
                                            }
                                        }
                                        else
                                        {
                                            Wyniki[i].Add(stringMiara.Key, value);
                                        }
                                    }
                                    else
                                    {
                                        // Text that does not parse is handled in order: "Plus"
                                        // becomes plusminus.Plus; a sign prefix is kept even if
                                        // what follows is not a number; a trimmed value that now
                                        // parses is stored as text; the names IEC62955 and
                                        // IEC62752 become 1 and 2; anything else is stored as
                                        // trimmed text.
                                        if (wartoscValue.Equals("Plus"))
                                        {
                                            Wyniki[i].Add(stringMiara.Key, plusminus.Plus);
                                        }
                                        else
                                        {
                                            wartoscValue = wartoscValue.Trim();
                                            if (wartoscValue.StartsWith(">"))
                                            {
                                                if (BraroraUnit.ParseToDefaultUnit(wartoscValue.Substring(1), out value))
                                                {
                                                    wartoscValue = ">" + value.ToString();
                                                }
                                                Wyniki[i].Add(stringMiara.Key, wartoscValue);
                                            }
                                            else if (wartoscValue.StartsWith("<"))
                                            {
                                                if (BraroraUnit.ParseToDefaultUnit(wartoscValue.Substring(1), out value))
                                                {
                                                    wartoscValue = "<" + value.ToString();
                                                }
                                                Wyniki[i].Add(stringMiara.Key, wartoscValue);
                                            } 
                                            else if (BraroraUnit.ParseToDefaultUnit(wartoscValue, out value))
                                            {
                                                wartoscValue = value.ToString();
                                                Wyniki[i].Add(stringMiara.Key, wartoscValue);
                                            }
                                            else
                                            {
                                                switch (wartoscValue)
                                                {
                                                    case "IEC62955":
                                                        Wyniki[i].Add(stringMiara.Key, 1);
                                                        break;

                                                    case "IEC62752":
                                                        Wyniki[i].Add(stringMiara.Key, 2);
                                                        break;

                                                    default:
                                                        Wyniki[i].Add(stringMiara.Key, wartoscValue);
                                                        break;
                                                }
                                            }
                                        }
                                        // This step runs only for values that did not parse
                                        // directly. If the column belongs to a fuse group, a fuse
                                        // type also gets a default fuse name and TAB_FuseSetup 2L
                                        // when those are missing. The fuse name and this column's
                                        // value are then registered as an overcurrent fuse
                                        // characteristic in the database, unless that pair already
                                        // exists.
                                        if (protocolTable.grupyFuse.Count > 0)
                                        {
                                            int nrFuse = protocolTable.GetFuseGroupNumber(stringMiara.Key);
                                            if (nrFuse != -1)
                                            {
                                                if (stringMiara.Key == "TAB_FuseType")
                                                {
                                                    if (!Wyniki[i].ContainsKey("TAB_FuseName"))
                                                    {
                                                        Wyniki[i].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                    }
                                                    if (!Wyniki[i].ContainsKey("TAB_FuseSetup"))
                                                    {
                                                        Wyniki[i].Add("TAB_FuseSetup", 2L);
                                                    }
                                                }
                                                string nazwaBezpiecznika = null;
                                                if (Wyniki[i].ContainsKey("TAB_FuseName"))
                                                {
                                                    nazwaBezpiecznika = Wyniki[i]["TAB_FuseName"].ToString();
                                                }
                                                string producent = "";
                                                if (Wyniki[i].ContainsKey("TAB_FuseProducer"))
                                                {
                                                    producent = Wyniki[i]["TAB_FuseProducer"].ToString();
                                                }
                                                //Dodanie wartosci i bezpiecznika do bazy danych
                                                if (!string.IsNullOrEmpty(nazwaBezpiecznika)
                                                    && !Program.bazaDanych.Bezpieczniki.checkFuseExist(nazwaBezpiecznika, Wyniki[i][stringMiara.Key].ToString(), FuseType.Przetezeniowy))
                                                {
                                                    Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(nazwaBezpiecznika, producent, FuseType.Przetezeniowy, Wyniki[i][stringMiara.Key].ToString());
                                                }
                                            }
                                        }
                                    }
                                    OstatnioZapisanoRekord = true;
                                }
                            }
                            // Records the row's source as meter:bank/cell, using an em dash for
                            // each missing part, e.g. "ESONEL:3/12" or "ESONEL:—/—".
                            var currentRow = new StringBuilder($"{dane.miernik}:");
                            if (dDane[i].ContainsKey("MIE_Bank"))
                            {
                                currentRow.Append(dDane[i]["MIE_Bank"]).Append('/');
                            }
                            else
                            {
                                currentRow.Append("—/");
                            }
                            if (dDane[i].ContainsKey("MIE_Cell"))
                            {
                                currentRow.Append(dDane[i]["MIE_Cell"]);
                            }
                            else
                            {
                                currentRow.Append("—");
                            }
                            if(currentRow.Length > 0) { Wyniki[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, currentRow.ToString()); }
                            // A row is dropped when no ordinary column received a value; the count
                            // of returned rows can therefore be smaller than the count of meter
                            // rows.
                            if (!OstatnioZapisanoRekord)
                            {
                                Wyniki.RemoveAt(i);
                            }
                        }
                    }
                    return Wyniki;
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }

            return null;
        }

        /// <summary>
        /// Copies each meter row, but collapses every key shaped like
        /// RCDAuto_results.&lt;x&gt;.RCD_EV_STANDARD into one key,
        /// "RCDAuto_results.%.RCD_EV_STANDARD". That key keeps the first such value in enumeration
        /// order, and the later ones are dropped.
        /// </summary>
        internal static List<Dictionary<string, string>> GetRawData(List<Dictionary<string, string>> dane)
        {
            List<Dictionary<string, string>> returnValue = new List<Dictionary<string, string>>();
            foreach (Dictionary<string, string> row in dane)
            {
                Dictionary<string, string> returnRow = new Dictionary<string, string>();
                bool returnEV = false;
                foreach (KeyValuePair<string, string> kvp in row)
                {
                    if (kvp.Key.StartsWith("RCDAuto_results.") && kvp.Key.EndsWith(".RCD_EV_STANDARD"))
                    {
                        if (!returnEV)
                        {
                            returnRow.Add("RCDAuto_results.%.RCD_EV_STANDARD", kvp.Value);
                            returnEV = true;
                        }
                        continue;
                    }
                    else
                    {
                        returnRow.Add(kvp.Key, kvp.Value);
                    }
                }

                returnValue.Add(returnRow);
            }
            return returnValue;
        }
        /// <summary>
        /// Appends the produced rows to the end of the protocol, then resizes the grid from the
        /// ReLoadRow count by clearing it and adding that many rows. Layout is resumed and the
        /// default cursor restored on both the normal and the error path.
        /// </summary>
        protected override void DodajPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            try
            {
                dataGridView.SuspendLayout();
                this.Cursor = Cursors.WaitCursor;
                List<Dictionary<string, object>> Wyniki = ProduceResults(dane, out string undoString);
                if (Wyniki?.Count > 0)
                {
                    protocolTable.AddDataRowToEnd(Wyniki, undoString);
                    // ReLoadRow returns the row count the grid must show, including any title rows
                    // added above.
                    int ilosc_wierszy = protocolTable.ReLoadRow();
                    dataGridView.Rows.Clear();
                    dataGridView.Rows.Add(ilosc_wierszy);
                    dataGridView.Rows[dataGridView.Rows.Count - 1].Selected = true;
                    dataGridView.ClearSelection();
                }
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Inserts the produced rows into the protocol with a null position and then updates the
        /// grid. If the grid is empty or has no current row, it is rebuilt from the ReLoadRow
        /// count; otherwise only the new rows are inserted at the current row index.
        /// </summary>
        protected override void WstawPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            try
            {
                dataGridView.SuspendLayout();
                this.Cursor = Cursors.WaitCursor;

                List<Dictionary<string, object>> Wyniki = ProduceResults(dane, out string undoString);
                if (Wyniki?.Count > 0)
                {
                    protocolTable.InsertDataRow(null, Wyniki, undoString);
                    int ilosc_wierszy = protocolTable.ReLoadRow();
                    if(dataGridView.Rows.Count == 0 || dataGridView.CurrentRow == null)
                    {
                        dataGridView.Rows.Clear();
                        dataGridView.Rows.Add(ilosc_wierszy);
                        dataGridView.CurrentCell = dataGridView.FirstDisplayedCell;
                    }
                    else
                    {
                        // After the insertion, the current cell moves back by the number of
                        // inserted rows in the same column. For example, if the current row index
                        // is 7 when two rows have been inserted, index 5 is chosen.
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, Wyniki.Count);
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index - Wyniki.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
                    }
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow?.Selected = true;
                }
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Replaces the data of the current row with the meter reading, or appends instead when no
        /// cell is selected. Errors are written through Logger.WriteError with the method name in
        /// front, not through LogError.
        /// </summary>
        protected override void NadpiszPomiarClick(EventArgDaneZmiernika dane)
        {
            try
            {
                if (this.dataGridView.CurrentCell == null)
                {
                    DodajPomiarZMiernika(dane);
                    return;
                }
                dataGridView.SuspendLayout();
                this.Cursor = Cursors.WaitCursor;

                // One default row for the current position is passed as defaultWyniki, so
                // ProduceResults fills that prepared row instead of rows generated at the end.
                List<Dictionary<string, object>> Wyniki = ProduceResults(dane, out string undoString, protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, 1, GetWarunkiOgolne()));
                if (Wyniki?.Count > 0)
                {
                    protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, 1, GetWarunkiOgolne());
                    List<string> additional = new List<string>
                    {
                        protocolTable.SpecyficzneKolumny.ColumnRowInfo
                    };
                    // ColumnRowInfo is passed as an additional column so the meter:bank/cell
                    // source is written along with the data. The undo label counts the raw meter
                    // rows in dane.dane.
                    protocolTable.UpdateDataRow(dataGridView.CurrentRow.Index, Wyniki, strunct_type.add, false, additional, Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));
                    //pobieranie liczby wierszy
                    int ilosc_wierszy = protocolTable.ReLoadRow();

                    dataGridView.Rows.Clear();
                    dataGridView.Rows.Add(ilosc_wierszy);
                    dataGridView.Rows[dataGridView.Rows.Count - 1].Selected = true;
                    dataGridView.ClearSelection();
                }
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Logger.WriteError("ParentTableForm.NadpiszPomiarClick:" + ex.Message, true);
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // isTableR37 is cleared only inside the same condition that disposes components.
                isTableR37 = false;
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod wygenerowany przez Projektanta składników

        /// <summary> 
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableWarunkiOgolne = new LanteNo.KontrolkiGlowne.badania.tabele.tableR37WarunkiOgolne();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.Panel.SuspendLayout();
            this.PanelGorny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableWarunkiOgolne
            // 
            this.tableWarunkiOgolne.AutoSize = true;
            this.tableWarunkiOgolne.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableWarunkiOgolne.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tableWarunkiOgolne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableWarunkiOgolne.Location = new System.Drawing.Point(0, 0);
            this.tableWarunkiOgolne.Name = "tableWarunkiOgolne";
            this.tableWarunkiOgolne.Size = new System.Drawing.Size(709, 84);
            this.tableWarunkiOgolne.TabIndex = 0;
            // 
            // tableR37Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.PanelGorny.Panel.Controls.Add(this.tableWarunkiOgolne);
            this.PanelGorny.Size = new System.Drawing.Size(711, 135);
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = global::LanteNo.Properties.Resources.circleInfo_16;
            this.PanelGorny.ValuesSecondary.Heading = "";
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(711, 53);
            this.buttonSaveChangePanelGorny.Image = global::LanteNo.Properties.Resources.default_save_16;
            this.buttonCancelChangePanelGorny.Image = global::LanteNo.Properties.Resources.close_16;
            this.Name = "tableR37Form";
            this.Size = new System.Drawing.Size(723, 579);
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            this.PanelGorny.Panel.ResumeLayout(false);
            this.PanelGorny.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
