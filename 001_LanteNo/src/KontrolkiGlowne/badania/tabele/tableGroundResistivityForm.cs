/*
 * A Windows Forms table view for ground resistivity measurements, built on parentTableForm. The ID
 * constructor creates a protocolTableGroundResistivity for that ID, initialises the control and
 * sets the measuring-point filter to circuits. It then fills the top panel with localized texts.
 * SetStylDataGridView scales the grid's header height and fonts by zoom. Uwagi lets the user edit
 * the remark of the current grid row through the frmWorning dialog and writes the result back to
 * the protocol table.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanteNo.DastawcyDanych.BazaDanych;
using LanteNo.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using LanteNo.DastawcyDanych.Protocol.Table;


namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    class tableGroundResistivityForm : parentTableForm
    {
        /// <summary>
        /// Keeps the ID passed to the parameterized constructor.
        /// </summary>
        long _TREk_1_ID;


        #region konstruktor

        public tableGroundResistivityForm()
        {

            
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent before the protocol table and filter are
        /// set.
        /// </summary>
        public tableGroundResistivityForm(long TREk_1_ID)
            : this()
        {
            _TREk_1_ID = TREk_1_ID;

            //tworzenie tabeli
            protocolTable = new DastawcyDanych.Protocol.Table.protocolTableGroundResistivity(TREk_1_ID);
            initialiseControl();

            //usstawienie domyślnego pukntu pomiarowego dla elementu jakim jesti tabela
            filtrPunktowPomiarowych = LanteNo.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody;


            LoadPanelGorny();
            ReloadLang();     //nazwy elementów
            //------------- panel górny -> 'Pomiar elementu'
            PanelGorny.ValuesPrimary.Heading = Program.Lang.ReadStringFromValue("tableHForm", "PanelGorny", "PrimaryHeading", "") + ": " + Program.Lang.ReadString("TableAndElements", "TableGroundRes", "");
            buttonSaveChangePanelGorny.Text = Program.Lang.ReadString("tableHForm", "buttonSaveChangePanelGorny", "");
            buttonCancelChangePanelGorny.Text = Program.Lang.ReadString("tableHForm", "buttonCancelChangePanelGorny", "");
            // Turns off scrolling in the top panel's content area.
            PanelGorny.Panel.AutoScroll = false;
        }
        #endregion

        #region Ustawienie Stylu datagridView

        protected override void SetStylDataGridView()
        {

            // Header height is four times the pixel value of 4 units, scaled by zoom. For example,
            // if ConvertToPixelY(4) gives 15 and zoom is 1.5, the height is 4 * 15 * 1.5 = 90
            // pixels.
            dataGridView.ColumnHeadersHeight = Convert.ToInt32(4 * BraroRaTools.ConvertToPixelY(4) * zoom);

            // The stored header and measurement fonts keep their family but get a fixed size of
            // ConvertToPixelY(1.5) without zoom. Zoom is applied only when the grid fonts are
            // built from them below.
            ustawieniaStylu.CzcionkaNaglowka = new Font(ustawieniaStylu.CzcionkaNaglowka.FontFamily,
            (float)BraroRaTools.ConvertToPixelY(1.5), FontStyle.Regular);

            ustawieniaStylu.CzcionkaPomiarow = new Font(ustawieniaStylu.CzcionkaPomiarow.FontFamily,
            (float)BraroRaTools.ConvertToPixelY(1.5), FontStyle.Regular);

            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            //nagłówki kolumn
            dataGridView.ColumnHeadersDefaultCellStyle.Font = new Font(ustawieniaStylu.CzcionkaNaglowka.Name, ustawieniaStylu.CzcionkaNaglowka.Size * zoom, ustawieniaStylu.CzcionkaNaglowka.Style);
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = ustawieniaStylu.KolorNaglowkaText;
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = ustawieniaStylu.KolorNagowkaTlo;

            //wiersze pomiarów
            dataGridView.DefaultCellStyle.Font = new Font(ustawieniaStylu.CzcionkaPomiarow.Name, ustawieniaStylu.CzcionkaPomiarow.Size * zoom, ustawieniaStylu.CzcionkaPomiarow.Style);
            dataGridView.DefaultCellStyle.ForeColor = ustawieniaStylu.KolorPomiarowTextOK;
            dataGridView.DefaultCellStyle.BackColor = ustawieniaStylu.KolorPomiarowTloOK;
            // Selection colours are the normal text and background colours swapped, so a selected
            // cell shows inverted.
            dataGridView.DefaultCellStyle.SelectionForeColor = ustawieniaStylu.KolorPomiarowTloOK;
            dataGridView.DefaultCellStyle.SelectionBackColor = ustawieniaStylu.KolorPomiarowTextOK;
        }

        #endregion



        #region Uwagi
        internal override void Uwagi()
        {
            // With no current cell, no dialog opens and nothing changes.
            if (dataGridView.CurrentCell != null)
            {
                int index = dataGridView.CurrentCell.RowIndex;

                long worningID;
                string worning;
                protocolTable.GetWorningFromRow(index, out worningID, out worning);

                // Only a true result from the dialog writes the edited remark text back to the
                // row. Only the text is stored; the returned worningID is not passed on. The grid
                // is then redrawn to show it.
                if (frmWorning.EditWorning(this.FindForm(), ref worningID, ref worning, false))
                {
                    
                    protocolTable.SetWorningToRow(index, worning);
                    dataGridView.Refresh();
                    
                }
            }
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Windows Form Designer generated code

        private IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            //
            // tableGroundResistivityForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion



    }
}
