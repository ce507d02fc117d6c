namespace LanteNo.KontrolkiGlowne
{
	partial class LastOpenFileInfo
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LastOpenFileInfo));
			this.labelNumerProtokolu = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.labelLastModified = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.buttonOpenProtocol = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.buttonOpenDirectory = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.buttonDelete = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.linkLabel = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
			this.localisationLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.header = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelNumerProtokolu
			// 
			this.labelNumerProtokolu.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelNumerProtokolu.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.labelNumerProtokolu.Location = new System.Drawing.Point(5, 195);
			this.labelNumerProtokolu.Name = "labelNumerProtokolu";
			this.labelNumerProtokolu.Size = new System.Drawing.Size(371, 20);
			this.labelNumerProtokolu.TabIndex = 5;
			this.labelNumerProtokolu.Values.Text = "labelNumerProtokolu";
			this.labelNumerProtokolu.Visible = false;
			// 
			// labelLastModified
			// 
			this.labelLastModified.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelLastModified.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.labelLastModified.Location = new System.Drawing.Point(5, 144);
			this.labelLastModified.Name = "labelLastModified";
			this.labelLastModified.Size = new System.Drawing.Size(371, 51);
			this.labelLastModified.StateCommon.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
			this.labelLastModified.StateCommon.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
			this.labelLastModified.StateCommon.Padding = new System.Windows.Forms.Padding(5, 10, 5, 5);
			this.labelLastModified.TabIndex = 8;
			this.labelLastModified.Values.ExtraText = "aaa";
			this.labelLastModified.Values.Text = "labelLastModified";
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.Controls.Add(this.buttonOpenProtocol);
			this.flowLayoutPanel1.Controls.Add(this.buttonOpenDirectory);
			this.flowLayoutPanel1.Controls.Add(this.buttonDelete);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(5, 90);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(371, 54);
			this.flowLayoutPanel1.TabIndex = 10;
			// 
			// buttonOpenProtocol
			// 
			this.buttonOpenProtocol.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.buttonOpenProtocol.AutoSize = true;
			this.buttonOpenProtocol.Location = new System.Drawing.Point(3, 3);
			this.buttonOpenProtocol.Name = "buttonOpenProtocol";
			this.buttonOpenProtocol.Size = new System.Drawing.Size(123, 48);
			this.buttonOpenProtocol.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.buttonOpenProtocol.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
			this.buttonOpenProtocol.StateCommon.Content.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
			this.buttonOpenProtocol.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.buttonOpenProtocol.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.buttonOpenProtocol.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
			this.buttonOpenProtocol.TabIndex = 0;
			this.buttonOpenProtocol.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonOpenProtocol.Values.Image")));
			this.buttonOpenProtocol.Values.Text = "buttonOpenProtocol";
			this.buttonOpenProtocol.Click += new System.EventHandler(this.buttonOpenProtocol_Click);
			// 
			// buttonOpenDirectory
			// 
			this.buttonOpenDirectory.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.buttonOpenDirectory.AutoSize = true;
			this.buttonOpenDirectory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonOpenDirectory.Location = new System.Drawing.Point(132, 3);
			this.buttonOpenDirectory.Name = "buttonOpenDirectory";
			this.buttonOpenDirectory.Size = new System.Drawing.Size(127, 48);
			this.buttonOpenDirectory.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.buttonOpenDirectory.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
			this.buttonOpenDirectory.StateCommon.Content.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
			this.buttonOpenDirectory.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.buttonOpenDirectory.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.buttonOpenDirectory.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
			this.buttonOpenDirectory.TabIndex = 1;
			this.buttonOpenDirectory.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonOpenDirectory.Values.Image")));
			this.buttonOpenDirectory.Values.Text = "buttonOpenDirectory";
			this.buttonOpenDirectory.Click += new System.EventHandler(this.buttonOpenDirectory_Click);
			// 
			// buttonDelete
			// 
			this.buttonDelete.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.buttonDelete.AutoSize = true;
			this.buttonDelete.Location = new System.Drawing.Point(265, 3);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(83, 48);
			this.buttonDelete.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.buttonDelete.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
			this.buttonDelete.StateCommon.Content.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
			this.buttonDelete.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.buttonDelete.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.buttonDelete.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
			this.buttonDelete.TabIndex = 2;
			this.buttonDelete.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Values.Image")));
			this.buttonDelete.Values.Text = "buttonDelete";
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// linkLabel
			// 
			this.linkLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.MiniContentPanel;
			this.linkLabel.Location = new System.Drawing.Point(5, 64);
			this.linkLabel.Margin = new System.Windows.Forms.Padding(10);
			this.linkLabel.Name = "linkLabel";
			this.linkLabel.Size = new System.Drawing.Size(371, 26);
			this.linkLabel.StateCommon.Padding = new System.Windows.Forms.Padding(5, 3, 5, 5);
			this.linkLabel.StateCommon.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.EllipsisPath;
			this.linkLabel.TabIndex = 2;
			this.linkLabel.Values.Text = "linkLabel";
			this.linkLabel.LinkClicked += new System.EventHandler(this.linkLabel_LinkClicked);
			// 
			// localisationLabel
			// 
			this.localisationLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.localisationLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.localisationLabel.Location = new System.Drawing.Point(5, 41);
			this.localisationLabel.Margin = new System.Windows.Forms.Padding(10);
			this.localisationLabel.Name = "localisationLabel";
			this.localisationLabel.Size = new System.Drawing.Size(371, 23);
			this.localisationLabel.StateCommon.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
			this.localisationLabel.TabIndex = 1;
			this.localisationLabel.Values.Text = "localisationLabel";
			this.localisationLabel.Visible = false;
			// 
			// header
			// 
			this.header.Dock = System.Windows.Forms.DockStyle.Top;
			this.header.Location = new System.Drawing.Point(5, 5);
			this.header.Name = "header";
			this.header.Size = new System.Drawing.Size(371, 36);
			this.header.TabIndex = 0;
			this.header.Values.Description = "";
			this.header.Values.Heading = "header";
			this.header.Values.Image = ((System.Drawing.Image)(resources.GetObject("header.Values.Image")));
			this.header.Visible = false;
			// 
			// LastOpenFileInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelNumerProtokolu);
			this.Controls.Add(this.labelLastModified);
			this.Controls.Add(this.flowLayoutPanel1);
			this.Controls.Add(this.linkLabel);
			this.Controls.Add(this.localisationLabel);
			this.Controls.Add(this.header);
			this.Name = "LastOpenFileInfo";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.Size = new System.Drawing.Size(381, 372);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private ComponentFactory.Krypton.Toolkit.KryptonHeader header;
		private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel linkLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel localisationLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNumerProtokolu;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelLastModified;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOpenProtocol;
		private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOpenDirectory;
		private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDelete;
	}
}
