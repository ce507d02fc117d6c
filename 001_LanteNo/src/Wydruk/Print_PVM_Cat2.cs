/*
 * Prints the PVM_Cat2 report section of a protocol over repeated calls. It draws a title and
 * equipment-data header, then a measurement grid followed by images from attachmentUICurvel, then
 * the rows of the attachments table as images with captions. The constructor loads one dictionary
 * of JSON strings and two DataTables of base64 images for the record. PrintTable then uses its
 * step counter to move through PrintHeader, PrintMesurements and PrintAttachments. The element
 * field is shared by the last two: -1 means the section heading is still to be drawn, otherwise it
 * is the next row. A call that runs out of vertical space returns false, and the next call resumes
 * from that row.
 */
using BraroRa.Wydruki;
using Newtonsoft.Json;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.KontrolkiGlowne.zalaczniki.PVM_Cat2.MeasurmentControl;
using static LanteNo.KontrolkiGlowne.zalaczniki.PVM_Cat2.MeasurmentDataControl;
using LanteNo.Wydruk.WzorceTabel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;

namespace LanteNo.Wydruk
{
    /// <summary>
    /// Progress between PrintTable calls lives only in step and element, while every drawing
    /// position comes from PrintInstruction.CursorY and the printable area
    /// PrintInstruction.obszarZadruku.
    /// </summary>
    internal class Print_PVM_Cat2 : WzorTabelBase
    {
        /// <summary>
        /// Language-file section passed to every Program.Lang.ReadString call; each call also
        /// passes the key itself as its last argument.
        /// </summary>
        private readonly string sectionLang = "Pvm_cat2_report";
        /// <summary>
        /// JSON strings keyed by control name: PrintHeader reads "MeauserDataControl" and
        /// PrintMesurements reads "MeasurementsControl". PrintHeader declares a local with the same
        /// name, so there the dictionary is reached through this.data.
        /// </summary>
        private Dictionary<string, string> data;
        /// <summary>
        /// Stage of PrintTable: 0 header, 1 measurements, 2 attachments. It stays unchanged while a
        /// stage returns false, so the next call retries the same stage.
        /// </summary>
        private int step;
        /// <summary>
        /// Shared row cursor for PrintMesurements and PrintAttachments. -1 means the section
        /// heading has not been printed yet; 0 or more is the index of the next image row.
        /// PrintMesurements sets it back to -1 when it finishes, which is what lets
        /// PrintAttachments print its own heading.
        /// </summary>
        private int element = -1;
        /// <summary>
        /// Rows with base64 "Image" and "Description" columns, drawn under the measurement grid.
        /// </summary>
        private DataTable attachmentUICurvel;
        /// <summary>
        /// Rows with the same two columns, drawn in the attachments section.
        /// </summary>
        private DataTable attachments;

        /// <summary>
        /// Loads all three data sources once, for the record id held by the base class, so the
        /// later print calls only read fields. The table style comes from the shared print
        /// parameters for this table type.
        /// </summary>
        internal Print_PVM_Cat2(long TREk_1_ID) : base(TREk_1_ID, TableAndElements.PVM_Cat2)
        {
            element = -1;
            styleTabeli = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.getStylTabel(typTabeli);
            stylWstepu.font = new Font("Arial", 5);
            data = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.PVM_Cat2, _TREk_1_ID);
            attachmentUICurvel = Program.protokol.Zalaczniki.LoadAttachmentDataTable(ZalcznikiType.PVM_Cat2, _TREk_1_ID, "TableAttachmentsImage");
            attachments = Program.protokol.Zalaczniki.LoadAttachmentDataTable(ZalcznikiType.PVM_Cat2, _TREk_1_ID, "AttachmentControl");
        }

        internal override void PrintWstep()
        { 
            // The report content itself is drawn by PrintTable, not here.
            RecalculateWidth(); 
        }

        /// <summary>
        /// Returns false when the caller must call again and true once the attachments are done.
        /// Step 0 always returns false after the header, so the measurements begin on the next call
        /// even if space remains.
        /// </summary>
        internal override bool PrintTable()
        {
            switch (step)
            {
                case 0:
                    PrintHeader();
                    step++;
                    return false;
                case 1:
                    if (PrintMesurements() == false)
                    {
                        return false;
                    }
                    step++;
                    // A finished measurement stage falls straight into the attachments in the same
                    // call, using whatever space is left below the last image.
                    goto case 2;     
                case 2:
                    if (PrintAttachments() == false)
                    {
                        return false;
                    }
                    // step is not advanced here; returning true is what marks the table as
                    // finished.
                    return true;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Draws the title, norm name, measurement-data block and two four-column parameter grids,
        /// moving PrintInstruction.CursorY past everything it draws. It is never split across calls
        /// and always returns true.
        /// </summary>
        private bool PrintHeader()
        {
            // This local shadows the dictionary field, which is reached as this.data below.
            MeasurementDataControlProperty data = null;
            PrintInstruction.PrintTextParameter headerText = new PrintInstruction.PrintTextParameter();
            PrintInstruction.PrintTextParameter text = new PrintInstruction.PrintTextParameter();

            //nazwa proptoko³u pomiarowego 
            headerText.text = Program.Lang.ReadString(sectionLang, "Pvm_cat2_report", "Pvm_cat2_report");
            headerText.font = new Font(PrintTitlePage.czcionkaBig, FontStyle.Bold);
            headerText.format.Alignment = StringAlignment.Center;

            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, headerText);
            headerText.text = Program.Lang.ReadString(sectionLang, "Pvm_norm_name", "Pvm_norm_name");
            headerText.font = new Font(PrintTitlePage.czcionkaSmall, FontStyle.Regular);

            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, headerText);

            headerText.text = Program.Lang.ReadString(sectionLang, "labelMeasurementsData", "labelMeasurementsData");
            headerText.font = new Font(PrintTitlePage.czcionkaBig, FontStyle.Bold);
            // The title and norm name are centred; alignment goes back to Near for the
            // measurement-data heading and the rest of the header.
            headerText.format.Alignment = StringAlignment.Near;

            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, headerText);

            //Measurement Data Control
            if (this.data.ContainsKey("MeauserDataControl") && !string.IsNullOrEmpty(this.data["MeauserDataControl"]))
            {
                // A missing key, an empty string or JSON that fails to parse all end in the
                // default object below, so the header still prints with empty or default values
                // instead of throwing.
                try
                {
                    data = JsonConvert.DeserializeObject<MeasurementDataControlProperty>(this.data["MeauserDataControl"]);
                }
                catch (Exception)
                {
                    data = null;
                }
            }

            if (data == null)
            {
                data = new MeasurementDataControlProperty();
            }

            headerText.text = Program.Lang.ReadString(sectionLang, "labelName", "labelName");
            headerText.font = new Font(PrintTitlePage.czcionkaMidle, FontStyle.Bold);
            text.text = data.Name;
            text.font = new Font(PrintTitlePage.czcionkaMidle, FontStyle.Regular);
            // The left-half pair does not store the returned Y, so the right-half pair that
            // follows is drawn on the same row and only that right call moves CursorY down. With a
            // width of 600, the left pair spans X to X+300 and the right pair X+300 to X+600.
            PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, headerText, text, PrintInstruction.obszarZadruku.Width / 2, PrintInstruction.BorderTyp.Empty, 0);

            headerText.text = Program.Lang.ReadString(sectionLang, "labelYearOfManufacture", "labelYearOfManufacture");
            text.text = data.YearOfManufacture.ToString();
            PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X + PrintInstruction.obszarZadruku.Width / 2, PrintInstruction.CursorY, headerText, text, PrintInstruction.obszarZadruku.Width / 2, PrintInstruction.BorderTyp.Empty, 0);

            headerText.text = Program.Lang.ReadString(sectionLang, "kryptonID", "kryptonID");
            text.text = data.ID;
            PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, headerText, text, PrintInstruction.obszarZadruku.Width / 2, PrintInstruction.BorderTyp.Empty, 0);


            headerText.text = Program.Lang.ReadString(sectionLang, "labelSafetyClass", "labelSafetyClass");
            // Values 1 to 3 map to Roman numerals; 0 or any other value prints an empty cell.
            switch(data.SafetyClass)
            {
                case 1:
                       text.text = "I";
                        break;
                case 2:
                        text.text = "II";
                     break;
                case 3:
                    text.text = "III";
                    break;
                default:
                    text.text = "";
                    break;

            }
            PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X + PrintInstruction.obszarZadruku.Width / 2, PrintInstruction.CursorY, headerText, text, PrintInstruction.obszarZadruku.Width / 2, PrintInstruction.BorderTyp.Empty, 0);


            headerText.text = Program.Lang.ReadString(sectionLang, "labelDescription", "labelDescription");
            text.text = data.Description;
            // Description and cycle each take the full width on a row of their own.
            PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, headerText, text, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Empty, 0);

            headerText.text = Program.Lang.ReadString(sectionLang, "labelMeasurementCycle", "labelMeasurementCycle");
            text.text = data.Cycle.ToString();
            PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, headerText, text, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Empty, 0);

            // Fixed gap of 20 before the PV panel block; the same gap precedes the array-parameter
            // block.
            PrintInstruction.CursorY += 20;

            //panel pv
            headerText.text = Program.Lang.ReadString(sectionLang, "labelPVPanelTitle", "labelPVPanelTitle");
            headerText.font = new Font(PrintTitlePage.czcionkaMidle, FontStyle.Bold);
            headerText.format.Alignment = StringAlignment.Near;

            // PrintTextInBox returns the Y below the boxed heading, so the grid follows directly
            // under it.
            PrintInstruction.CursorY = PrintInstruction.PrintTextInBox(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, headerText);
            // Four equal widths; each grid row is label, value, label, value, with only the label
            // cells given a bold font.
            List<int> Columns = new List<int>() { 25, 25, 25, 25 };
            var d = new PrintInstruction.PrintTextParameter[3][] {
                new [] {
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter()
            },
                new []
                {
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter()
            },
                new []
                {
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter()
            }
                };

            d[0][0].text = Program.Lang.ReadString(sectionLang, "labelManufacturer", "labelManufacturer");
            d[0][0].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
            d[0][1].text = data.Manufacturer;
            d[0][2].text = Program.Lang.ReadString(sectionLang, "labelModel", "labelModel");
            d[0][2].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
            d[0][3].text = data.Model;

            d[1][0].text = Program.Lang.ReadString(sectionLang, "labelUoc", "labelUoc");
            d[1][0].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
            d[1][1].text = data.Uoc;
            d[1][2].text = Program.Lang.ReadString(sectionLang, "labelPmax", "labelPmax");
            d[1][2].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
            d[1][3].text = data.Pmax;

            d[2][0].text = Program.Lang.ReadString(sectionLang, "labelIsc", "labelIsc");
            d[2][0].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
            d[2][1].text = data.Isc;
            // The third row has only one pair, so its second pair is set to empty text to fill the
            // four cells.
            d[2][2].text = "";
            d[2][3].text = "";

            PrintInstruction.CursorY = PrintInstruction.PrintGridText(Columns, d, PrintInstruction.BorderTyp.Soft, PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width);

            PrintInstruction.CursorY += 20;

            headerText.text = Program.Lang.ReadString(sectionLang, "labelArrayParameter", "labelArrayParameter");
            headerText.font = new Font(PrintTitlePage.czcionkaMidle, FontStyle.Bold);
            headerText.format.Alignment = StringAlignment.Near;

            PrintInstruction.CursorY = PrintInstruction.PrintTextInBox(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, headerText);
            Columns = new List<int>() { 25, 25, 25, 25 };
            d = new PrintInstruction.PrintTextParameter[2][] {
                new [] {
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter()
            },
                new []
                {
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter()
            }
                };

            d[0][0].text = Program.Lang.ReadString(sectionLang, "labelPVInstalationGrid", "labelPVInstalationGrid");
            d[0][0].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
            d[0][1].text = data.PVInstalationGrid;
            d[0][2].text = Program.Lang.ReadString(sectionLang, "labelIscSTCn", "labelIscSTCn");
            d[0][2].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
            d[0][3].text = data.IscSTC;
           
            d[1][0].text = Program.Lang.ReadString(sectionLang, "labelUocSTCn", "labelUocSTCn");
            d[1][0].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
            d[1][1].text = data.UocSTC;
            d[1][2].text = Program.Lang.ReadString(sectionLang, "labelPmppSTCn", "labelPmppSTCn");
            d[1][2].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
            d[1][3].text = data.PmppSTC;
            PrintInstruction.CursorY = PrintInstruction.PrintGridText(Columns, d, PrintInstruction.BorderTyp.Soft, PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width);

            return true;
        }

        /// <summary>
        /// While element is -1, draws the heading, a column-header row and a three-row value grid
        /// with a side label, then sets element to 0. It then draws the attachmentUICurvel images
        /// one per row, returning false with element on the row that did not fit. When all rows are
        /// done it resets element to -1 and returns true.
        /// </summary>
        private bool PrintMesurements()
        {
            if (element == -1)
            {
                //Mesaurment control
                MeasermentControlData param = null;

                // Same fallback as in the header: missing, empty or unparseable JSON gives a
                // default MeasermentControlData.
                if (data.ContainsKey("MeasurementsControl") && !string.IsNullOrEmpty(data["MeasurementsControl"]))
                {
                    try
                    {
                        param = JsonConvert.DeserializeObject<MeasermentControlData>(data["MeasurementsControl"]);
                    }
                    catch (Exception)
                    {
                        param = null;
                    }

                }
                if (param == null)
                {
                    param = new MeasermentControlData();

                }

                PrintInstruction.PrintTextParameter header = new PrintInstruction.PrintTextParameter();
                header.text = Program.Lang.ReadString(sectionLang, "labelHeaderMeasurement", "labelHeaderMeasurement");
                header.font = new Font(PrintTitlePage.czcionkaMidle, FontStyle.Bold);
                header.format.Alignment = StringAlignment.Near;

                PrintInstruction.CursorY = PrintInstruction.PrintTextInBox(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, header);

                // headerWidth is taken out of the width before the data columns are sized;
                // colDataWidth is 14% of the rest and the first column gets whatever seven data
                // units leave. With a printable width of 660: colDataWidth = 500 * 14 / 100 = 70
                // and ManufacturerWidth = 660 - 490 = 170.
                int headerWidth = 160;
                int colDataWidth = Convert.ToInt32((PrintInstruction.obszarZadruku.Width - headerWidth) * 14 / 100);
                int ManufacturerWidth = Convert.ToInt32(PrintInstruction.obszarZadruku.Width - colDataWidth * 7);

                header.text = Program.Lang.ReadString(sectionLang, "labelManufacturer", "labelManufacturer");
                header.font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
                header.width_pix = ManufacturerWidth;

                // These calls do not store the returned Y, so all five header cells share one row
                // and only the last one advances CursorY.
                PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, header, PrintInstruction.BorderTyp.Normal, Color.Silver);

                header.text = Program.Lang.ReadString(sectionLang, "labelMeasurerValueA", "labelMeasurerValueA");
                header.width_pix = colDataWidth * 2;

                PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + ManufacturerWidth, PrintInstruction.CursorY, header, PrintInstruction.BorderTyp.Normal, Color.Silver);

                header.text = Program.Lang.ReadString(sectionLang, "labelArrayParametersB", "labelArrayParametersB");
                header.width_pix = colDataWidth * 2;

                PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + ManufacturerWidth + colDataWidth * 2, PrintInstruction.CursorY, header, PrintInstruction.BorderTyp.Normal, Color.Silver);

                header.text = Program.Lang.ReadString(sectionLang, "labelCalculatedValueC", "labelCalculatedValueC");
                header.width_pix = colDataWidth * 2;

                PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + ManufacturerWidth + colDataWidth * 4, PrintInstruction.CursorY, header, PrintInstruction.BorderTyp.Normal, Color.Silver);

                // Offsets follow the widths: with the example numbers the cells start at X, X+170,
                // X+310, X+450 and X+590, ending at X+660, the full width.
                header.text = Program.Lang.ReadString(sectionLang, "labelResults", "labelResults");
                header.width_pix = colDataWidth;
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + ManufacturerWidth + colDataWidth * 6, PrintInstruction.CursorY, header, PrintInstruction.BorderTyp.Normal, Color.Silver);


                var d = new PrintInstruction.PrintTextParameter[3][] {
                new [] {
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter()
            },
                new []
                {
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter()
            },
                new []
                {
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter()
            }
                };

                // Each row holds label, measured value, STCn value, STC label, STC value and
                // result, so the groups run under header cells A (two cells), B (the wide cell), C
                // (two cells) and results.
                d[0][0].text = Program.Lang.ReadString(sectionLang, "labelUoc", "labelUoc");
                d[0][0].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
                d[0][1].text = param.Uoc;
                d[0][2].text = param.UocSTCn;
                d[0][3].text = Program.Lang.ReadString(sectionLang, "labelUocSTC", "labelUocSTC");
                d[0][3].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
                d[0][4].text = param.UocSTC;
                d[0][5].text = param.UocResult;

                d[1][0].text = Program.Lang.ReadString(sectionLang, "labelIsc", "labelIsc");
                d[1][0].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
                d[1][1].text = param.Isc;
                d[1][2].text = param.IscSTCn;
                d[1][3].text = Program.Lang.ReadString(sectionLang, "labelIscSTC", "labelIscSTC");
                d[1][3].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
                d[1][4].text = param.IscSTC;
                d[1][5].text = param.IscResult;

                d[2][0].text = Program.Lang.ReadString(sectionLang, "labelPmax", "labelPmax");
                d[2][0].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
                d[2][1].text = param.Pmpp;
                d[2][2].text = param.PmppSTCn;
                d[2][3].text = Program.Lang.ReadString(sectionLang, "labelPmppSTC", "labelPmppSTC");
                d[2][3].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
                d[2][4].text = param.PmppSTC;
                d[2][5].text = param.PmppResult;

                // The weights use the same 14 as the colDataWidth factor, and the grid gets the
                // same base width, Width - headerWidth, that colDataWidth is derived from. Its X,
                // X + Width - 7 * colDataWidth, equals X + ManufacturerWidth, so the grid starts
                // where the first header column ends.
                int smallCol = 14;

                // The bottom of the grid is kept in a local instead of PrintInstruction.CursorY,
                // because the side label below must still start at the grid's top.
                float CursorY = PrintInstruction.PrintGridText(new List<int>() { smallCol, smallCol, smallCol*2, smallCol, smallCol, smallCol },
                    text: d, border: PrintInstruction.BorderTyp.Soft,
                    X: PrintInstruction.obszarZadruku.X + PrintInstruction.obszarZadruku.Width - colDataWidth * 7,
                    Y: PrintInstruction.CursorY,
                    W: PrintInstruction.obszarZadruku.Width - headerWidth);

                header = new PrintInstruction.PrintTextParameter();
                header.text = Program.Lang.ReadString(sectionLang, "labelIU", "labelIU");
                header.width_pix = ManufacturerWidth;

                // The last argument is the grid's height, so the label cell fills the first column
                // beside all three grid rows; its return value becomes the new CursorY.
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, header, PrintInstruction.BorderTyp.Soft, Color.White, CursorY - PrintInstruction.CursorY);
                // From here on, later calls skip the heading and grid and go straight to the image
                // loop.
                element = 0;
            }

            // Starts at element, so a call after an overflow resumes with the row that did not
            // fit.
            for(int i = element; i < attachmentUICurvel.Rows.Count; i++)
            {
                Image img;

                // The bitmap is copied before the stream is closed. GDI+ images loaded from a
                // stream need that stream for their whole lifetime, and the copy does not.
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(attachmentUICurvel.Rows[i]["Image"] as string)))
                {
                    var x = (Bitmap)Image.FromStream(ms);
                    img = new Bitmap(x);
                    x.Dispose();
                    ms.Close();
                }

                string description = attachmentUICurvel.Rows[i]["Description"] as string;

                // Each image gets a slot one third of the printable height at the current Y;
                // PrintProporionalImage returns the rectangle it actually used.
                var Rectangle = new RectangleF()
                {
                    X = PrintInstruction.obszarZadruku.X,
                    Y = PrintInstruction.CursorY,
                    Width = PrintInstruction.obszarZadruku.Width,
                    Height = PrintInstruction.obszarZadruku.Height / 3
                };

                var txt = new PrintInstruction.PrintTextParameter();
                txt.text = description;
                txt.width_pix = PrintInstruction.obszarZadruku.Width;
                // A fresh StringFormat centres the caption across the full printable width.
                txt.format = new StringFormat
                {
                    Alignment = StringAlignment.Center
                };

                // The caption height is measured before drawing, so the fit check covers image and
                // caption together.
                int heigtTxt = Convert.ToInt32(PrintInstruction.PrintTextWithFormatingCalculateSize(txt).Height);

                // Example: height 900, CursorY 500, slot 300 and caption 20 give 80, so the row
                // prints. At CursorY 600 the result is -20, so the image is released, element
                // stays at i and false leaves this row for the next call.
                if (PrintInstruction.obszarZadruku.Height - PrintInstruction.CursorY - Rectangle.Height - heigtTxt < 0)
                {
                    img.Dispose();
                    return false;
                }

                var rec2 = PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, img, Rectangle);
                img.Dispose();

                // The caption starts at the bottom of the drawn image, not of the full slot, so a
                // short image leaves no gap above its caption.
                PrintInstruction.CursorY = rec2.Bottom;

                // Captions are drawn with no border on a white background.
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, txt, PrintInstruction.BorderTyp.Empty, Color.White);



                // Advancing element after each printed row is what lets an interrupted loop resume
                // at the right place.
                element++;
            }

            // Reset so that PrintAttachments, called next, prints its heading.
            element = -1;
            return true;
        }

        /// <summary>
        /// Uses the same scheme as the image part of PrintMesurements, for the attachments table.
        /// While element is -1 it prints the heading once, then one image and centred caption per
        /// row, returning false with element on the row that did not fit.
        /// </summary>
        private bool PrintAttachments()
        {
            if (element == -1)
            {
                PrintInstruction.PrintTextParameter header = new PrintInstruction.PrintTextParameter();
                header.text = Program.Lang.ReadString(sectionLang, "labelHeaderAttachments", "labelHeaderAttachments");
                header.font = new Font(PrintTitlePage.czcionkaMidle, FontStyle.Bold);
                header.format.Alignment = StringAlignment.Near;

                PrintInstruction.CursorY = PrintInstruction.PrintTextInBox(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, header);

                element = 0;
            }

            // element is 0 right after the heading, or the row that overflowed on the previous
            // call.
            for (int i = element; i < attachments.Rows.Count; i++)
            {
                Image img;

                // The copy detaches the image from the stream, as in PrintMesurements.
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(attachments.Rows[i]["Image"] as string)))
                {
                    var x = (Bitmap)Image.FromStream(ms);
                    img = new Bitmap(x);
                    x.Dispose();
                    ms.Close();
                }

                string description = attachments.Rows[i]["Description"] as string;

                var Rectangle = new RectangleF()
                {
                    X = PrintInstruction.obszarZadruku.X,
                    Y = PrintInstruction.CursorY,
                    Width = PrintInstruction.obszarZadruku.Width,
                    Height = PrintInstruction.obszarZadruku.Height / 3
                };

                var txt = new PrintInstruction.PrintTextParameter();
                txt.text = description;
                txt.width_pix = PrintInstruction.obszarZadruku.Width;
                txt.format = new StringFormat
                {
                    Alignment = StringAlignment.Center
                };

                int heigtTxt = Convert.ToInt32(PrintInstruction.PrintTextWithFormatingCalculateSize(txt).Height);

                // Same fit check: printable height minus current Y, the one-third slot and the
                // caption height must not go below zero.
                if (PrintInstruction.obszarZadruku.Height - PrintInstruction.CursorY - Rectangle.Height - heigtTxt < 0)
                {
                    img.Dispose();
                    return false;
                }

                var rec2 = PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, img, Rectangle);
                img.Dispose();

                PrintInstruction.CursorY = rec2.Bottom;

                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, txt, PrintInstruction.BorderTyp.Empty, Color.White);



                element++;
            }

            // element is left equal to the row count here.
            return true;
        }

        private void RecalculateWidth()
        {

        }
    }
}
