using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanteNo
{
    public partial class MainFormClass : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        internal void SetEnableState(string controlName, bool enable)
        {
            if (controlName == this.buttonDelete.Tag.ToString())
            {
                this.buttonDelete.Enabled = enable;
            }
            else
            {
                for (int i = 0; i < this.kryptonRibbon.RibbonTabs.Count; i++)
                {
                    for (int j = 0; j < this.kryptonRibbon.RibbonTabs[i].Groups.Count; j++)
                    { 
                        for (int a = 0; a < this.kryptonRibbon.RibbonTabs[i].Groups[j].Items.Count; a++)
                        {
                            if (this.kryptonRibbon.RibbonTabs[i].Groups[j].Items[a] is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple)
                            {
                                ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple triple = (ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple)this.kryptonRibbon.RibbonTabs[i].Groups[j].Items[a];
                                for (int t = 0; t < triple.Items.Count; t++)
                                {
                                    if (triple.Items[t] is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton && ((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)triple.Items[t]).Tag != null && ((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)triple.Items[t]).Tag.ToString() == controlName)
                                    {
                                        ((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)triple.Items[t]).Enabled = enable;
                                        return;
                                    }
                                }
                            }
                            else if (this.kryptonRibbon.RibbonTabs[i].Groups[j].Items[a] is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines)
                            {
                                ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines lines = (ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines)this.kryptonRibbon.RibbonTabs[i].Groups[j].Items[a];
                                for (int t = 0; t < lines.Items.Count; t++)
                                {
                                    if (lines.Items[t] is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton && ((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)lines.Items[t]).Tag != null && ((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)lines.Items[t]).Tag.ToString() == controlName)
                                    {
                                        ((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)lines.Items[t]).Enabled = enable;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        internal void SetCheckedState(string controlName, bool enable)
        {
            for (int i = 0; i < this.kryptonRibbon.RibbonTabs.Count; i++)
            {
                for (int j = 0; j < this.kryptonRibbon.RibbonTabs[i].Groups.Count; j++)
                {
                    for (int a = 0; a < this.kryptonRibbon.RibbonTabs[i].Groups[j].Items.Count; a++)
                    {
                        if (this.kryptonRibbon.RibbonTabs[i].Groups[j].Items[a] is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple)
                        {
                            ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple triple = (ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple)this.kryptonRibbon.RibbonTabs[i].Groups[j].Items[a];
                            for (int t = 0; t < triple.Items.Count; t++)
                            {
                                if (triple.Items[t] is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton && ((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)triple.Items[t]).Tag != null && ((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)triple.Items[t]).Tag.ToString() == controlName)
                                {
                                    ((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)triple.Items[t]).Checked = enable;
                                    return;
                                }
                            }
                        }
                        else if (this.kryptonRibbon.RibbonTabs[i].Groups[j].Items[a] is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines)
                        {
                            ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines lines = (ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines)this.kryptonRibbon.RibbonTabs[i].Groups[j].Items[a];
                            for (int t = 0; t < lines.Items.Count; t++)
                            {
                                if (lines.Items[t] is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton && ((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)lines.Items[t]).Tag != null && ((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)lines.Items[t]).Tag.ToString() == controlName)
                                {
                                    ((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)lines.Items[t]).Checked = enable;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
		private void statusStrip_Resize(object sender, EventArgs e)
        {
        }
        internal void ShowProgresBar(string text, int maxValue)
        {
            statusLabel.Text = text;
            statusPogressBar.Value = 0;
            statusPogressBar.Maximum = maxValue;
            statusPogressBar.Visible = true;
            statusLabel.Visible = true;
            statusStrip.Refresh();
        }
        internal void ShowStatusBarText(string text)
        {
            statusLabel.Text = text;
            statusLabel.Visible = true;
            statusStrip.Refresh();
        }
        internal void SetProgresBar(int value)
        {
            if (statusPogressBar.Maximum < value)
                value = statusPogressBar.Maximum;

            statusPogressBar.Value = value;
        }
        internal void HideProgresBar()
        {
            statusLabel.Visible = false;
            statusPogressBar.Visible = false;
        }

        private bool AnaliseAndRunStartTask()
        {
            if (startArguments.Length > 0)
            {
                for (int i = 0; i < startArguments.Length; i++)
                {
                    if (startArguments[i].StartsWith("/o:"))
                    {
                        string plik_pomiarowy_pobrany = System.IO.Path.GetFullPath(startArguments[i].Substring(3).Trim('"'));
                        if (System.IO.File.Exists(plik_pomiarowy_pobrany))
                        {
                            OtworzProtokol(plik_pomiarowy_pobrany, true);
                            startArguments = null;
                            return true;
                        }

                    }
                }
            }
            startArguments = null;
            return false;
        }

        private void InitialiseAutoSave()
        {   
            int interwał = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.AutoSaveInterval, -1);
            if (interwał == -1)
            {
                this.timer1.Enabled = false;
            }
            else
            {
                this.timer1.Interval = interwał * 60 * 1000; 
                this.timer1.Enabled = true;
            }
        }
        private void OffAutoSave()
        {
            this.timer1.Enabled = false;
            System.Windows.Forms.Application.Idle -= Application_Idle;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (Program.protokol == null)
            {
                this.timer1.Enabled = false;
                return;
            }
            Application.Idle += Application_Idle;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        private void Application_Idle(object sender, EventArgs e)
        {
            Application.Idle -= Application_Idle;
            if (Program.protokol?.isModified ?? false)
            {
                this.Cursor = Cursors.WaitCursor;
                ShowStatusBarText(Program.interfaceLang.ReadString(this.Name, "AutoSave", "AutoSave"));
                for (int i=0; i < Application.OpenForms.Count; i++)
                {
                    Application.OpenForms[i].SuspendLayout();
                } 
                Program.protokol.Save();
                for (int i = 0; i < Application.OpenForms.Count; i++)
                {
                    Application.OpenForms[i].ResumeLayout();
                }
                HideProgresBar();
                this.Cursor = Cursors.Default;
            }
        }

 
        #region Menu Programmer
        /// <summary>
        /// Wyslanie struktury obiektu do wybranego miernika, menu programista
        /// </summary>
        private void buttonSendStructureToMPI530_Click(object sender, EventArgs e)
        {
            LanteNo.KontrolkiGlowne.frmSelectMeterToExport form = new LanteNo.KontrolkiGlowne.frmSelectMeterToExport();
            if (form.ShowDialog(this)== DialogResult.OK)
            {
                switch (form.MeterModel)
                {
                    case Reader5.ReaderSettings.MeterModel.MPI_530:
                        sendStructureToMPI530();
                        break;
                    case Reader5.ReaderSettings.MeterModel.MPI_536:
                        sendStructureToMPI540("MPI-536");
                        break;
                    case Reader5.ReaderSettings.MeterModel.MPI_540:
                        sendStructureToMPI540("MPI-540");
                        break;
                    case Reader5.ReaderSettings.MeterModel.MPI_540PV:
                        sendStructureToMPI540("MPI-540-PV");
                        break;
                    default:
                        break;
                }
            }
            
        }
        /// <summary>
        /// Wyslanie sruktury obiektu do miernika MPI-530
        /// </summary>
        private void sendStructureToMPI530()
        {
            Reader5.ReaderSettings pobranie = new Reader5.ReaderSettings();
            pobranie.SearchType = Reader5.ReaderSettings.DetectionType.OneModel;
            pobranie.SearchGroup = new System.Collections.Generic.List<Reader5.ReaderSettings.MeterGroup>();
            pobranie.SearchGroup.Add(Reader5.ReaderSettings.MeterGroup.MPI530);
            using (Reader5.SendStructure.SenderForm form = new Reader5.SendStructure.SenderForm(Program.kryptonManager, Program.Lang.WczytajJezyk(), Program.protokol.GetklientStructure(), Program.protokol.GetAllTestPoinfOfObiect, pobranie))
            {
                form.ShowDialog(this);
            }
           
        }
        private void sendStructureToMPI540(string model)
        {
            string plik = string.Empty;
            LanteNo.DastawcyDanych.Export.ExportToMPI mpi540;
            mpi540 = new LanteNo.DastawcyDanych.Export.ExportToMPI540(Program.protokol.GetklientStructure(), model);
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                mpi540.BeginExport();
                plik = mpi540.PathToSQLiteFile;
                System.Collections.Generic.Dictionary<string, string> pliki = new Dictionary<string, string>();
                pliki.Add(plik, mpi540.GetName());

                mpi540.CloseConnection();
                Reader5.ReaderSettings pobranie = new Reader5.ReaderSettings();
                pobranie.SearchType = Reader5.ReaderSettings.DetectionType.ModelList;
                pobranie.SearchList = new System.Collections.Generic.List<Reader5.ReaderSettings.MeterModel>() { Reader5.ReaderSettings.MeterModel.MPI_536, Reader5.ReaderSettings.MeterModel.MPI_540, Reader5.ReaderSettings.MeterModel.MPI540KG, Reader5.ReaderSettings.MeterModel.MPI_540PV };
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                using (Reader5.SendStructure.SenderForm form = new Reader5.SendStructure.SenderForm(Program.kryptonManager, Program.Lang.WczytajJezyk(), pliki, pobranie))
                {
                    form.ShowDialog(this);
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                Logger.WriteError("MainFormClass.SendStructureToMPI540:" + ex.Message,true);
            }
                finally
            {
                mpi540.DisposeConnection(mpi540.SQLiteConnection);
                if (System.IO.File.Exists(plik))
                    System.IO.File.Delete(plik);
            }
        }
        #endregion

        private void buttonPrinStructureOnMPI530_Click(object sender, EventArgs e)
        {
               Reader5.SendStructure.Klient drzewo = Program.protokol.GetklientStructure();

                 Reader5.Wydruki.classTreeMapPrinter.Print(this, drzewo, Program.protokol.GetAllTestPoinfOfObiect , Program.Lang.WczytajJezyk(), Program.kryptonManager);
        }

        private void MainFormClass_KeyPress(object sender, KeyPressEventArgs e)
        {
           
        }


        internal bool sre_to_val(string plik)
        {
            return sre_to_val(plik, true);
        }
        internal bool sre_to_val(string plik, bool createDefaultTreeStructure)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(plik) && Program.protokol == null)
            {
                Program.protokol = new DastawcyDanych.Protocol.classProtokol(plik);
                if (!Program.protokol.CreateNew(createDefaultTreeStructure))
                {
                    MessageBox.Show(Program.interfaceLang.ReadString("Other", "ErrorInCreateNewProtocol", "ErrorInCreateNewProtocol"), Application.ProductName);
                    Program.protokol.Close(false);
                    Program.protokol = null;
                    result = false;
                }
                else
                {
                    RibbonControlVisible(true);
                    result = true;
                }
            }
            if (result)
            {
                Program.bazaDanych.ListaOstatnioOtwartychPlikowDodajNowy(plik);
                Program.protokol.ObiectTree.ChangeCurrentTREk_1_ID += new DastawcyDanych.Protocol.ProtocolClassTree.TreeChangeCurrentEventHandler(ObiectTree_ChangeCurrentTREk_1_ID);
            }
            this.ResumePaint();
            this.Cursor = Cursors.Default;
            return result;
        }

        private void Import_form_button_Click(object sender, EventArgs e)
        {
            OtworzXML();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
