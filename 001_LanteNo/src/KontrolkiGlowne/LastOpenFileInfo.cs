/*
 * Shows one recently opened protocol file as a card with its name, path, last-write time and
 * buttons to open it, show its folder or delete it. The caller sets plik, then calls
 * WstepneLadowanieDanych for cheap file-system details; FullLoadDane later opens the protocol in
 * fast mode to read its number and title. Both methods write what they find back into plik.
 * Deleting removes the file and its list entry, then asks the owning start control to rebuild the
 * list.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.Protocol;

namespace LanteNo.KontrolkiGlowne
{
	internal partial class LastOpenFileInfo : childUserControl
	{
		/// <summary>
		/// Must be set before either loading method runs; it receives existence, modification time,
		/// number and title.
		/// </summary>
		public DastawcyDanych.bazaDanychClass.ostatnioOtwartyPlik plik;
		/// <summary>
		/// Stays null with the parameterless constructor, so deleting needs the owner overload to
		/// refresh the list.
		/// </summary>
		private startControlClass parent;
		private bool _fullisLoaded = false;

		public LastOpenFileInfo()
		{
			this.InitializeComponent();
			// The flow panel copies this header-form palette colour so the buttons share the card
			// background.
			this.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.HeaderForm, PaletteState.Normal);
			this.flowLayoutPanel1.BackColor = this.BackColor;
			this.LoadLang();
			this.Dock = DockStyle.Fill;
		}

		public LastOpenFileInfo(startControlClass owner) : this()
		{
			this.parent = owner;
		}

		internal void LoadLang()
		{
			Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);
		}

		public void WstepneLadowanieDanych()
		{
			try
			{
				this.SuspendLayout();
				if (this.plik == null)
				{
					header.Values.Heading = " Error load last file";
					header.Visible = true;
					return;
				}
				header.Values.Heading = Path.GetFileName(this.plik.path);
				header.Visible = true;
				// Existence is checked once here: the open buttons stay disabled for a missing
				// file, while the path link stays enabled.
				plik.exists = File.Exists(this.plik.path);
				localisationLabel.Visible = true;
				linkLabel.Text = this.plik.path;
				linkLabel.Enabled = true;
				this.buttonOpenDirectory.Enabled = this.plik.exists;
				this.buttonOpenProtocol.Enabled = this.plik.exists;

				plik.dataModyfikacji = File.GetLastWriteTime(plik.path).ToString();
				labelLastModified.Values.ExtraText = plik.dataModyfikacji;
				labelLastModified.Visible = true;

				this.ResumeLayout();
			}
			catch (Exception)
			{
				header.Visible = true;
				labelLastModified.Visible = false;
				this.ResumeLayout();
			}
		}

		public void FullLoadDane()
		{
			// The flag is set only on the existing-file path, so a missing file is checked again
			// on every call.
			if (_fullisLoaded)
				return;

			// Lets pending UI messages run before the protocol open blocks the thread.
			Application.DoEvents();
			if (File.Exists(plik.path))
			{
				// The link and buttons stay disabled while the protocol is open and are re-enabled
				// after Close.
				linkLabel.Enabled = false;
				flowLayoutPanel1.Enabled = false;

				classProtokol protocol = new classProtokol(plik.path);
				if (protocol.Open(openCopyIfExist: false, asNew: false, fastOpen: true))
				{
					plik.numerProtokolu = protocol.mainInformationData.NumerProtokoluValue;
					if (string.IsNullOrEmpty(plik.numerProtokolu))
						plik.numerProtokolu = protocol.mainInformationData.NumerProtokoluValue;
					plik.title = protocol.mainInformationData.TytulProtokolu;
					
					labelNumerProtokolu.Values.ExtraText = plik.numerProtokolu;
					labelNumerProtokolu.Visible = true;
				}
				else
				{
					labelNumerProtokolu.Visible = true;
					linkLabel.Enabled = false;
				}
				// Close runs whether or not Open succeeded.
				protocol.Close(false);

				_fullisLoaded = true;
				linkLabel.Enabled = true;
				flowLayoutPanel1.Enabled = true;
			}
			else
			{
				// A missing file replaces the date with a red notice read from the language
				// strings.
				labelLastModified.Text = Program.interfaceLang.ReadString("Other", "ProtocolIsLost", "Protocol is los!");
				labelLastModified.StateCommon.ShortText.Color1 = Color.Red;
				labelLastModified.Visible = true;
				labelLastModified.Values.ExtraText = "";
				linkLabel.Enabled = false;
			}
		}

		private void buttonOpenProtocol_Click(object sender, EventArgs e)
		{
			Program.mainForm.OtworzProtokol(this.plik.path, true);
		}

		private void buttonOpenDirectory_Click(object sender, EventArgs e)
		{
			// On Unix the containing directory is opened; elsewhere Explorer opens with the file
			// selected.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
				System.Diagnostics.Process.Start("xdg-open", "\"" + Path.GetDirectoryName(this.plik.path) + "\"");
			else
				System.Diagnostics.Process.Start("explorer.exe", "/select," + this.plik.path);
		}

		private void linkLabel_LinkClicked(object sender, EventArgs e)
		{
			buttonOpenProtocol_Click(null, null);
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			// The confirmation defaults to No; an exception from the delete or the list update is
			// shown in a message box instead of propagating.
			if (KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString(this.Name, "confirmDelete", "confirmDelete"), this.buttonDelete.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				try
				{
					File.Delete(this.plik.path);
					Program.bazaDanych.ListaOstatnioOtwartychPlikowUsunElement(this.plik.path);
					parent.RefreshLastLoadFile();
				}
				catch (Exception ex)
				{
					KryptonMessageBox.Show(Program.mainForm, ex.Message, this.buttonDelete.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
		}
	}
}
