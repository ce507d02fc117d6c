/*
 * Prints the EVSE attachment of a protocol: a block of labelled device fields, one block per
 * charging point, input parameters, other information, and then a table of rows. Values come from
 * an attachment dictionary loaded once in the constructor, and labels come from Program.Lang.
 * PrintTable is called again for each new page: every section returns false when it does not fit
 * in obszarZadruku, and the fields step, printsCounts and startRow keep the position so the next
 * call resumes where the page ran out. CursorY is the shared vertical position that every print
 * helper advances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PdfSharp.Pdf;
using static LanteNo.DastawcyDanych.Protocol.TableAndElements;
using static LanteNo.DastawcyDanych.Protocol.ColumnSetup;
using LanteNo.DastawcyDanych.Protocol;
using BraroRa.Wydruki;
using static BraroRa.Wydruki.PrintInstruction;
using Newtonsoft.Json;

namespace LanteNo.Wydruk
{
    class PrintEVSE : WzorceTabel.WzorTabelBase
    {

        /// <summary>
        /// Attachment values keyed by strings such as "DeviceType.Value" or
        /// "elv_point_properties_control_0"; the point keys hold JSON that is read into
        /// PointConfig.
        /// </summary>
        Dictionary<string, string> data;
        List<bool> MapsPrint = new List<bool>();
        // licznik wydrukowanych punktów
        int printsCounts = 0;
        // czcionki wydruku tworzone raz dla obiektu
        Font fontBold;
        Font fontRegular;

        /// <summary>
        /// Konstruktor wydruku.
        /// </summary>
        /// <param name="TREk_1_ID">ID tabeli w bazie</param>
        internal PrintEVSE(long TREk_1_ID)
          : base(TREk_1_ID, TableAndElements.EVSE)
        {
            // The cast requires the global print parameters to be a PE5ParametryDrukuClass; any
            // other type throws here.
            styleTabeli = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.getStylTabel(typTabeli);
            stylWstepu.font = new Font("Arial", 5);
            // Font(Font, FontStyle) takes family and size from the shared fonts and changes only
            // the style; both fonts are disposed at the end of PrintTable.
            fontBold = new Font(PrintTitlePage.czcionkaSmall, FontStyle.Bold);
            fontRegular = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Regular);

            data = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.EVSE, _TREk_1_ID);
            SetTypeColumn();
        }

        /// <summary>
        /// Sets the type of every column in listaKolumn to EVSEValue; with no columns the loop does
        /// nothing.
        /// </summary>
        private void SetTypeColumn()
        {
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                listaKolumn[i].typ = ColumnSetup.EnumTypKolumny.EVSEValue;
            }
        }

        /// <summary>
        /// Prints no introduction text; it only fixes the column widths before the table header and
        /// rows are printed.
        /// </summary>
        internal override void PrintWstep()
        {
            RecalculateWidth();
        }
        internal override bool PrintTable()
        {

            // step holds the next section to print. A section that returns false leaves step
            // unchanged, so the next call restarts that same section on a fresh page, and the
            // sections before it are not printed again.
            switch (step)
            {
                case 0:
                    if (PrintDeviceType() == false)
                    {
                        return false;
                    }
                    step++;
                    // goto case chains the sections, so several of them can print in one call
                    // while space remains.
                    goto case 1;

                case 1:
                    if (PrintPoints() == false)
                    {
                        return false;
                    }
                    step++;

                    goto case 2;

                case 2:
                    if (PrintInputParameter() == false)
                    {
                        return false;
                    }
                    step++;

                    goto case 3;

                case 3:
                    if (PrintInformation() == false)
                    {
                        return false;
                    }
                    step++;

                    goto default;

                // Once step is past 3, every call goes straight to the table.
                default:
                    break;
            }
            // The header and rows run on every call that gets past the sections, including calls
            // that resume the table on a new page.
            if (PrintHeaderColumn() == false)
                return false;

            if (PrintRows() == false)
                return false;
            // Fonts are released only after the last row fits; calls that return false keep them
            // for the next page.
            fontBold.Dispose();
            fontRegular.Dispose();
            return true;

        }

        /// <summary>
        /// Has no space check and always returns true, so step 0 always completes on the first
        /// call.
        /// </summary>
        private bool PrintDeviceType()
        {
            PrintTextParameter text = new PrintTextParameter();


            // Page titles may contain line breaks, which are turned into spaces so that each title
            // prints on one line.
            text.text = Program.Lang.ReadStringFromValue(GroupName.ControlEVSE.ToString(), GroupItem.pageDeviceType.ToString(), "Text", "pageDeviceType").Replace('\n', ' ');
            text.font = fontBold;
            CursorY = PrintText(obszarZadruku.X, CursorY, text, PrintInstruction.BorderTyp.Empty, 0, 0);

            // Rodzaj urządzenia:
            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.labelDeviceType.ToString(), GroupItem.labelDeviceType.ToString());
            // Device type is stored as an index; getValue turns it into readable text.
            text.text += getValue("DeviceType.Value");
            text.font = fontRegular;
            CursorY = PrintText(obszarZadruku.X + 10, CursorY, text, PrintInstruction.BorderTyp.Empty, 0, 0);

            //Typ
            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.labelType.ToString(), GroupItem.labelType.ToString());
            text.text += getValue("Type.Value");
            CursorY = PrintText(obszarZadruku.X + 10, CursorY, text, PrintInstruction.BorderTyp.Empty, 0, 0);

            //Fabryczny numer seryjny
            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.labelFabricalNumber.ToString(), GroupItem.labelFabricalNumber.ToString());
            text.text += getValue("FabricalNumber.Value");
            CursorY = PrintText(obszarZadruku.X + 10, CursorY, text, PrintInstruction.BorderTyp.Empty, 0, 0);

            CursorY += 10;

            // Punkty ładowania


            text.text = Program.Lang.ReadStringFromValue(GroupName.ControlEVSE.ToString(), GroupItem.pagePlugPointers.ToString(), "Text", "pagePlugPointers").Replace('\n', ' ');
            text.font = fontBold;
            CursorY = PrintText(obszarZadruku.X, CursorY, text, PrintInstruction.BorderTyp.Empty, 0, 0);

            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.labelChargingPointsCount.ToString(), GroupItem.labelChargingPointsCount.ToString());
            text.font = fontRegular;
            text.text += getValue("ChargingPointsCount.Value");
            CursorY = PrintText(obszarZadruku.X + 10, CursorY, text, PrintInstruction.BorderTyp.Empty, 0, 0);
            CursorY += 10;

            return true;
        }

        /// <summary>
        /// Prints one block per charging point and returns false when a block does not fit, so
        /// PrintTable keeps step at 1 and calls it again on the next page.
        /// </summary>
        private bool PrintPoints()
        {
            try
            {
                // A missing or non-numeric count ("---" from getValue) makes Convert throw, and
                // the outer catch returns true, so no point blocks are printed and the section
                // counts as done.
                int pointCounts = Convert.ToInt32(getValue("ChargingPointsCount.Value"));
                // Starts from printsCounts, so after a page break the loop continues with the
                // point that did not fit instead of the first one.
                for (int i = printsCounts; i < pointCounts; i++)
                {
                    string key = "elv_point_properties_control_" + i;
                    PointConfig pointConfig;
                    try
                    {
                        // A missing key throws KeyNotFoundException and invalid JSON throws from
                        // the deserializer; both land in the catch below.
                        string point = data[key];
                        // Parsowanie JSON do obiektu PointConfig
                        pointConfig = JsonConvert.DeserializeObject<PointConfig>(point);
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine(ex);
                        // An unreadable point is counted as printed and skipped, so it does not
                        // hold up the later points.
                        printsCounts++;
                        continue;
                    }
                    // Points are numbered from 1 on paper: key index 0 prints as number 1.
                    if (PrintPoint(pointConfig, i + 1) == false)
                    {
                        // printsCounts is not advanced here, so this point is printed whole on the
                        // next page.
                        return false;
                    }
                    printsCounts++;
                }
                return true;
            }
            catch (Exception)
            {
                return true;
            }
        }


        /// <summary>
        /// Needs 139 units below CursorY. Without them it prints nothing and returns false, so a
        /// point block is not split across pages. Empty or null string fields print as "---".
        /// </summary>
        private bool PrintPoint(PointConfig config, int number)
        {
            if (CursorY + 139 > obszarZadruku.Bottom) return false;
            PrintTextParameter text = new PrintTextParameter();

            //Parametry Punktu 
            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.labelPointParametersTitle.ToString(), GroupItem.labelPointParametersTitle.ToString()) + " " + number;
            text.font = fontBold;
            CursorY = PrintText(obszarZadruku.X, CursorY, text);


            // Identyfikator EIPA:
            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.labelEipaIdendity.ToString(), GroupItem.labelEipaIdendity.ToString());
            text.text += " " + (string.IsNullOrEmpty(config.textBoxEipaIdendity) ? "---" : config.textBoxEipaIdendity);
            text.font = fontRegular;
            CursorY = PrintText(obszarZadruku.X + 10, CursorY, text);

            //Zakres napięć wyjściowy
            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.labelOutputVoltageRange.ToString(), GroupItem.labelOutputVoltageRange.ToString());
            text.text += " " + (string.IsNullOrEmpty(config.textBoxOutputVoltageRange) ? "---" : config.textBoxOutputVoltageRange);
            CursorY = PrintText(obszarZadruku.X + 10, CursorY, text);

            //Rodzaj napięcia wyjściowego
            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.labelOutputVoltageType.ToString(), GroupItem.labelOutputVoltageType.ToString());
            text.text += " " + (string.IsNullOrEmpty(config.comboBoxOutputVoltageType) ? "---" : config.comboBoxOutputVoltageType);
            CursorY = PrintText(obszarZadruku.X + 10, CursorY, text);

            //Ladowanie maximalny prąd[A]
            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.labelChargingMaximumCurrent.ToString(), GroupItem.labelChargingMaximumCurrent.ToString());
            text.text += " " + (string.IsNullOrEmpty(config.textBoxChargingMaximumCurrent) ? "---" : config.textBoxChargingMaximumCurrent);
            CursorY = PrintText(obszarZadruku.X + 10, CursorY, text);

            //Typ connectora
            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.labelConnectionType.ToString(), GroupItem.labelConnectionType.ToString());
            CursorY = PrintText(obszarZadruku.X + 10, CursorY, text);


            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.checkBoxPlug.ToString(), GroupItem.checkBoxPlug.ToString());
            // The left checkbox leaves CursorY unchanged, and the right one at half the width
            // returns the new CursorY, so each pair shares one line.
            PrintCheckBox(obszarZadruku.X + 10, CursorY, text, config.checkBoxPlug, 300);


            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.checkBoxSocket.ToString(), GroupItem.checkBoxSocket.ToString());
            CursorY = PrintCheckBox(obszarZadruku.X + obszarZadruku.Width / 2, CursorY, text, config.checkBoxSocket, 300);

            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.checkBoxTYP2Connector.ToString(), GroupItem.checkBoxTYP2Connector.ToString());
            PrintCheckBox(obszarZadruku.X + 10, CursorY, text, config.checkBoxTYP2Connector, 300);

            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.checkBoxCOMBO2.ToString(), GroupItem.checkBoxCOMBO2.ToString());
            CursorY = PrintCheckBox(obszarZadruku.X + obszarZadruku.Width / 2, CursorY, text, config.checkBoxCOMBO2, 300);

            // The free-text connector name is appended to the label; a null name just leaves the
            // label followed by a space.
            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.checkBoxAnotherConnector.ToString(), GroupItem.checkBoxAnotherConnector.ToString())
                + " " + config.textBoxAnotherConnector;
            // This checkbox spans the width minus 20 units, starting 10 units in.
            CursorY = PrintCheckBox(obszarZadruku.X + 10, CursorY, text, config.checkBoxAnotherConnector, obszarZadruku.Width - 20);

            CursorY += 10;

            return true;
        }


        private bool PrintInputParameter()
        {
            // Checks the whole block's height (69 units) before printing, so the block is not
            // split; on false, PrintTable retries it on the next page.
            if (CursorY + 69 > obszarZadruku.Bottom) return false;
            PrintTextParameter text = new PrintTextParameter();

            // Parametry wejściowe:

            text.text = Program.Lang.ReadStringFromValue(GroupName.ControlEVSE.ToString(), GroupItem.pageParameterInput.ToString(), "Text", "pageParameterInput").Replace('\n', ' ');
            text.font = fontBold;
            CursorY = PrintText(obszarZadruku.X, CursorY, text, PrintInstruction.BorderTyp.Empty, 0, 0);

            // Moc wejściowa:
            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.labelInputPower.ToString(), GroupItem.labelInputPower.ToString());
            text.text += " " + getValue("InputPower.Value");
            text.font = fontRegular;
            CursorY = PrintText(obszarZadruku.X + 10, CursorY, text, PrintInstruction.BorderTyp.Empty, 0, 0);

            //Napięcie znamionowe sieci
            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.labelVoltageOfSupplyNet.ToString(), GroupItem.labelVoltageOfSupplyNet.ToString());
            text.text += " " + getValue("VoltageOfSupply.Value");
            CursorY = PrintText(obszarZadruku.X + 10, CursorY, text, PrintInstruction.BorderTyp.Empty, 0, 0);

            //Układ sieci zasilającej
            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.labelSupplyNetSystem.ToString(), GroupItem.labelSupplyNetSystem.ToString());
            text.text += " " + getValue("SupplyNetSystem.Value");
            CursorY = PrintText(obszarZadruku.X + 10, CursorY, text, PrintInstruction.BorderTyp.Empty, 0, 0);

            CursorY += 10;
            return true;
        }

        private bool PrintInformation()
        {
            // Same rule as the other sections, with 96 units reserved for the title and five
            // fields.
            if (CursorY + 96 > obszarZadruku.Bottom) return false;

            PrintTextParameter text = new PrintTextParameter();
            text.text = Program.Lang.ReadStringFromValue(GroupName.ControlEVSE.ToString(), GroupItem.pageDiffrentInformation.ToString(), "Text", "pageDiffrentInformation").Replace('\n', ' ');
            text.font = fontBold;
            CursorY = PrintText(obszarZadruku.X, CursorY, text, PrintInstruction.BorderTyp.Empty, 0, 0);

            //IP
            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.labelIP.ToString(), GroupItem.labelIP.ToString());
            text.text += " " + getValue("IP.Value");
            text.font = fontRegular;
            CursorY = PrintText(obszarZadruku.X + 10, CursorY, text, PrintInstruction.BorderTyp.Empty, 0, 0);

            //Wysokość
            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.labelHeight.ToString(), GroupItem.labelHeight.ToString());
            text.text += " " + getValue("Height.Value");
            CursorY = PrintText(obszarZadruku.X + 10, CursorY, text, PrintInstruction.BorderTyp.Empty, 0, 0);

            //Wysokość nad ziemią
            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.labelHeightAboveGround.ToString(), GroupItem.labelHeightAboveGround.ToString());
            text.text += " " + getValue("HeightAboveGround.Value");
            CursorY = PrintText(obszarZadruku.X + 10, CursorY, text, PrintInstruction.BorderTyp.Empty, 0, 0);

            //Zakres temperatury pracy
            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.labelTemperatureRange.ToString(), GroupItem.labelTemperatureRange.ToString());
            text.text += " " + getValue("TemperatureRange.Value");
            CursorY = PrintText(obszarZadruku.X + 10, CursorY, text, PrintInstruction.BorderTyp.Empty, 0, 0);

            //Szerokość geograficzna
            text.text = Program.Lang.ReadString(GroupName.ControlEVSE.ToString(), GroupItem.labelLatitude.ToString(), GroupItem.labelLatitude.ToString());
            text.text += " " + getValue("Latitude.Value");
            CursorY = PrintText(obszarZadruku.X + 10, CursorY, text, PrintInstruction.BorderTyp.Empty, 0, 0);

            CursorY += 10;
            return true;
        }

        /// <summary>
        /// Returns the stored text for a key, or "---" when the key is absent or reading it fails.
        /// </summary>
        private string getValue(string key)
        {
            try
            {
                if (data.ContainsKey(key) == false)
                {
                    return "---";
                }
                if (key == "DeviceType.Value")
                {
                    // The combo box items are one semicolon-separated string, and the stored value
                    // is an index into it; for example, stored "1" with items "A;B;C" gives "B".
                    List<string> devices = new List<string>(Program.interfaceLang.ReadStringFromValue(GroupName.ControlEVSE.ToString(),
                                        GroupItem.DevicesComboBox.ToString(), "ComboBox", "").Split(';'));
                    return devices[Convert.ToInt32(data[key])];
                }
                else
                {
                    return data[key];
                }
            }
            catch (Exception)
            {
                // Non-numeric or out-of-range indexes and other lookup errors fall back to "---",
                // the same as a missing key.
                return "---";
            }
        }

        /// <summary>
        /// Prints table rows from startRow and returns false at the first row that does not fit the
        /// remaining space.
        /// </summary>
        bool PrintRows()
        {

            if (tabela == null)
            {
                // Loaded on first use and kept, so later pages reuse the same table.
                tabela = Program.protokol.Zalaczniki.LoadEVSETableToPrint(_TREk_1_ID);
            }

            for (int i = startRow; i < tabela.Rows.Count; i++)
            {
                // Stored before the size check, so a row that does not fit is the first one tried
                // on the next call.
                startRow = i;
                float h = 0;
                // The first pass, with false, only measures the row height into h; the second pass
                // draws the row.
                PrintTestRow(i, false, ref h);
                if (obszarZadruku.Bottom - CursorY >= h)
                {
                    PrintTestRow(i, true, ref h);
                    CursorY += h;
                }
                else return false;
            }

            return true;
        }

        /// <summary>
        /// step is the next section of PrintTable and startRow the next table row; both start at 0
        /// and persist between pages.
        /// </summary>
        int step;
        int startRow;
        void RecalculateWidth()
        {
            // The layout applies only to a table with exactly five columns; column 0 keeps its
            // width.
            if (listaKolumn.Count != 5) return;
            listaKolumn[1].width = 50;
            listaKolumn[3].width = 150;
            listaKolumn[4].width = 150;
            // Column 2 takes what is left after the fixed 50 + 150 + 150 = 350 units; for example,
            // a 500-unit wide area gives it 150.
            listaKolumn[2].width = (int)obszarZadruku.Width - 350;
        }
    }

    /// <summary>
    /// Settings of one charging point, read by Json.NET from an attachment entry. JSON properties
    /// are matched to these public field names, and a missing property leaves null or false.
    /// </summary>
    public class PointConfig
    {
        public string textBoxOutputVoltageRange;
        public string textBoxEipaIdendity;
        public string comboBoxOutputVoltageType;
        public string textBoxChargingMaximumCurrent;
        public bool checkBoxPlug;
        public bool checkBoxSocket;
        public bool checkBoxTYP2Connector;
        public bool checkBoxCOMBO2;
        public bool checkBoxAnotherConnector;
        public string textBoxAnotherConnector;
    }

}
