using ComponentFactory.Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.kontrolki
{
    partial class frmHarmonogramNotification
    {
        private IContainer components;
        private KryptonGroup kryptonGroup1;
        private Timer timer1;
        private KryptonLabel labelList;
        private KryptonLabel labelTitle;
        private KryptonBorderEdge kryptonBorderEdge1;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(frmHarmonogramNotification));
            kryptonGroup1 = new KryptonGroup();
            timer1 = new Timer(components);
            labelTitle = new KryptonLabel();
            labelList = new KryptonLabel();
            kryptonBorderEdge1 = new KryptonBorderEdge();
            ((ISupportInitialize)kryptonGroup1).BeginInit();
            ((ISupportInitialize)kryptonGroup1.Panel).BeginInit();
            kryptonGroup1.Panel.SuspendLayout();
            kryptonGroup1.SuspendLayout();
            SuspendLayout();
            // 
            // kryptonGroup1
            // 
            kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            kryptonGroup1.Location = new Point(0, 0);
            kryptonGroup1.Margin = new Padding(0);
            kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            kryptonGroup1.Panel.Controls.Add(kryptonBorderEdge1);
            kryptonGroup1.Panel.Controls.Add(labelList);
            kryptonGroup1.Panel.Controls.Add(labelTitle);
            kryptonGroup1.Size = new Size(315, 111);
            kryptonGroup1.StateCommon.Border.Color1 = Color.Red;
            kryptonGroup1.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((PaletteDrawBorders.Top | PaletteDrawBorders.Bottom)
                        | PaletteDrawBorders.Left)
                        | PaletteDrawBorders.Right)));
            kryptonGroup1.StateCommon.Border.GraphicsHint = PaletteGraphicsHint.AntiAlias;
            kryptonGroup1.StateCommon.Border.Width = 2;
            kryptonGroup1.TabIndex = 0;
            // 
            // timer1
            // 
            timer1.Interval = 5000;
            timer1.Tick += timer1_Tick;
            // 
            // labelTitle
            // 
            labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            labelTitle.LabelStyle = LabelStyle.AlternateControl;
            labelTitle.Location = new Point(0, 0);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new Size(311, 34);
            labelTitle.TabIndex = 0;
            labelTitle.Tag = "labelTitle";
            labelTitle.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonLabel1.Values.Image")));
            labelTitle.Values.Text = "labelTitle";
            // 
            // labelList
            // 
            labelList.Dock = System.Windows.Forms.DockStyle.Fill;
            labelList.Location = new Point(0, 34);
            labelList.Margin = new Padding(20, 3, 3, 3);
            labelList.Name = "labelList";
            labelList.Size = new Size(311, 73);
            labelList.TabIndex = 1;
            labelList.Tag = "labelList";
            labelList.Values.Text = "labelList";
            // 
            // kryptonBorderEdge1
            // 
            kryptonBorderEdge1.BorderStyle = PaletteBorderStyle.HeaderSecondary;
            kryptonBorderEdge1.Dock = System.Windows.Forms.DockStyle.Top;
            kryptonBorderEdge1.Location = new Point(0, 34);
            kryptonBorderEdge1.Margin = new Padding(3, 3, 10, 3);
            kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            kryptonBorderEdge1.Size = new Size(311, 1);
            kryptonBorderEdge1.StateCommon.Color1 = Color.Red;
            kryptonBorderEdge1.StateCommon.GraphicsHint = PaletteGraphicsHint.AntiAlias;
            kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // frmHarmonogramNotification
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(315, 111);
            Controls.Add(kryptonGroup1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmHarmonogramNotification";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "frmHarmonogramNotification";
            Load += new EventHandler(frmHarmonogramNotification_Load);
            ((ISupportInitialize)kryptonGroup1.Panel).EndInit();
            kryptonGroup1.Panel.ResumeLayout(false);
            kryptonGroup1.Panel.PerformLayout();
            ((ISupportInitialize)kryptonGroup1).EndInit();
            kryptonGroup1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
