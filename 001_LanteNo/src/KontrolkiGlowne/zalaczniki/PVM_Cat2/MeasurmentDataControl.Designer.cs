namespace LanteNo.KontrolkiGlowne.zalaczniki.PVM_Cat2
{
    partial class MeasurmentDataControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxPmppstc = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxUocstc = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textboxIscstc = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxPVInstlationGrid = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelPVInstalationGrid = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelArrayParameter = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelUocSTCn = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelIscSTCn = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelPmppSTCn = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxSaftyClass = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelSafetyClass = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxID = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonID = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxYearOfManufacture = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.labelYearOfManufacture = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelMeasurementsData = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelDescription = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelMeasurementCycle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxDescription = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxCycle = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxIsc = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxPmax = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxUoc = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxModel = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxManufacturer = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelManufacturer = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelPVPanelTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelUoc = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelIsc = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelModel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelPmax = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSaftyClass)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSaftyClass, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelSafetyClass, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxID, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.kryptonID, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxYearOfManufacture, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelYearOfManufacture, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelMeasurementsData, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelDescription, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelMeasurementCycle, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDescription, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCycle, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(791, 417);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel3, 4);
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.textBoxPmppstc, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.textBoxUocstc, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.textboxIscstc, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.textBoxPVInstlationGrid, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelPVInstalationGrid, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelArrayParameter, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelUocSTCn, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelIscSTCn, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelPmppSTCn, 2, 2);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 310);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(785, 84);
            this.tableLayoutPanel3.TabIndex = 25;
            // 
            // textBoxPmppstc
            // 
            this.textBoxPmppstc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPmppstc.Location = new System.Drawing.Point(515, 58);
            this.textBoxPmppstc.Name = "textBoxPmppstc";
            this.textBoxPmppstc.Size = new System.Drawing.Size(267, 23);
            this.textBoxPmppstc.TabIndex = 19;
            // 
            // textBoxUocstc
            // 
            this.textBoxUocstc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxUocstc.Location = new System.Drawing.Point(140, 58);
            this.textBoxUocstc.Name = "textBoxUocstc";
            this.textBoxUocstc.Size = new System.Drawing.Size(267, 23);
            this.textBoxUocstc.TabIndex = 18;
            // 
            // textboxIscstc
            // 
            this.textboxIscstc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textboxIscstc.Location = new System.Drawing.Point(515, 29);
            this.textboxIscstc.Name = "textboxIscstc";
            this.textboxIscstc.Size = new System.Drawing.Size(267, 23);
            this.textboxIscstc.TabIndex = 17;
            // 
            // textBoxPVInstlationGrid
            // 
            this.textBoxPVInstlationGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPVInstlationGrid.Location = new System.Drawing.Point(140, 29);
            this.textBoxPVInstlationGrid.Name = "textBoxPVInstlationGrid";
            this.textBoxPVInstlationGrid.Size = new System.Drawing.Size(267, 23);
            this.textBoxPVInstlationGrid.TabIndex = 16;
            // 
            // labelPVInstalationGrid
            // 
            this.labelPVInstalationGrid.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelPVInstalationGrid.Location = new System.Drawing.Point(3, 30);
            this.labelPVInstalationGrid.Name = "labelPVInstalationGrid";
            this.labelPVInstalationGrid.Size = new System.Drawing.Size(131, 20);
            this.labelPVInstalationGrid.TabIndex = 10;
            this.labelPVInstalationGrid.Values.Text = "labelPVInstalationGrid";
            // 
            // labelArrayParameter
            // 
            this.labelArrayParameter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.labelArrayParameter, 4);
            this.labelArrayParameter.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.labelArrayParameter.Location = new System.Drawing.Point(3, 3);
            this.labelArrayParameter.Name = "labelArrayParameter";
            this.labelArrayParameter.Size = new System.Drawing.Size(779, 20);
            this.labelArrayParameter.TabIndex = 9;
            this.labelArrayParameter.Values.Text = "labelArrayParameter";
            // 
            // labelUocSTCn
            // 
            this.labelUocSTCn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelUocSTCn.Location = new System.Drawing.Point(48, 59);
            this.labelUocSTCn.Name = "labelUocSTCn";
            this.labelUocSTCn.Size = new System.Drawing.Size(86, 20);
            this.labelUocSTCn.TabIndex = 11;
            this.labelUocSTCn.Values.Text = "labelUocSTCn";
            // 
            // labelIscSTCn
            // 
            this.labelIscSTCn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelIscSTCn.Location = new System.Drawing.Point(431, 30);
            this.labelIscSTCn.Name = "labelIscSTCn";
            this.labelIscSTCn.Size = new System.Drawing.Size(78, 20);
            this.labelIscSTCn.TabIndex = 13;
            this.labelIscSTCn.Values.Text = "labelIscSTCn";
            // 
            // labelPmppSTCn
            // 
            this.labelPmppSTCn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelPmppSTCn.Location = new System.Drawing.Point(413, 59);
            this.labelPmppSTCn.Name = "labelPmppSTCn";
            this.labelPmppSTCn.Size = new System.Drawing.Size(96, 20);
            this.labelPmppSTCn.TabIndex = 14;
            this.labelPmppSTCn.Values.Text = "labelPmppSTCn";
            // 
            // textBoxSaftyClass
            // 
            this.textBoxSaftyClass.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.textBoxSaftyClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.textBoxSaftyClass.DropDownWidth = 176;
            this.textBoxSaftyClass.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.textBoxSaftyClass.Location = new System.Drawing.Point(571, 58);
            this.textBoxSaftyClass.Name = "textBoxSaftyClass";
            this.textBoxSaftyClass.Size = new System.Drawing.Size(100, 21);
            this.textBoxSaftyClass.TabIndex = 22;
            // 
            // labelSafetyClass
            // 
            this.labelSafetyClass.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelSafetyClass.Location = new System.Drawing.Point(468, 59);
            this.labelSafetyClass.Name = "labelSafetyClass";
            this.labelSafetyClass.Size = new System.Drawing.Size(97, 20);
            this.labelSafetyClass.TabIndex = 21;
            this.labelSafetyClass.Values.Text = "labelSafetyClass";
            // 
            // textBoxID
            // 
            this.textBoxID.Location = new System.Drawing.Point(149, 58);
            this.textBoxID.Name = "textBoxID";
            this.textBoxID.Size = new System.Drawing.Size(267, 23);
            this.textBoxID.TabIndex = 18;
            // 
            // kryptonID
            // 
            this.kryptonID.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.kryptonID.Location = new System.Drawing.Point(78, 59);
            this.kryptonID.Name = "kryptonID";
            this.kryptonID.Size = new System.Drawing.Size(65, 20);
            this.kryptonID.TabIndex = 15;
            this.kryptonID.Values.Text = "kryptonID";
            // 
            // textBoxYearOfManufacture
            // 
            this.textBoxYearOfManufacture.Location = new System.Drawing.Point(571, 29);
            this.textBoxYearOfManufacture.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.textBoxYearOfManufacture.Minimum = new decimal(new int[] {
            1950,
            0,
            0,
            0});
            this.textBoxYearOfManufacture.Name = "textBoxYearOfManufacture";
            this.textBoxYearOfManufacture.Size = new System.Drawing.Size(100, 22);
            this.textBoxYearOfManufacture.TabIndex = 14;
            this.textBoxYearOfManufacture.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.textBoxYearOfManufacture.Value = new decimal(new int[] {
            1980,
            0,
            0,
            0});
            // 
            // labelYearOfManufacture
            // 
            this.labelYearOfManufacture.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelYearOfManufacture.Location = new System.Drawing.Point(422, 30);
            this.labelYearOfManufacture.Name = "labelYearOfManufacture";
            this.labelYearOfManufacture.Size = new System.Drawing.Size(143, 20);
            this.labelYearOfManufacture.TabIndex = 11;
            this.labelYearOfManufacture.Values.Text = "labelYearOfManufacture";
            // 
            // labelMeasurementsData
            // 
            this.labelMeasurementsData.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.labelMeasurementsData, 4);
            this.labelMeasurementsData.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.labelMeasurementsData.Location = new System.Drawing.Point(3, 3);
            this.labelMeasurementsData.Name = "labelMeasurementsData";
            this.labelMeasurementsData.Size = new System.Drawing.Size(151, 20);
            this.labelMeasurementsData.TabIndex = 8;
            this.labelMeasurementsData.Values.Text = "labelMeasurementsData";
            // 
            // labelName
            // 
            this.labelName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelName.Location = new System.Drawing.Point(74, 30);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(69, 20);
            this.labelName.TabIndex = 9;
            this.labelName.Values.Text = "labelName";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(149, 29);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(267, 23);
            this.textBoxName.TabIndex = 10;
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelDescription.Location = new System.Drawing.Point(44, 112);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(99, 20);
            this.labelDescription.TabIndex = 16;
            this.labelDescription.Values.Text = "labelDescription";
            // 
            // labelMeasurementCycle
            // 
            this.labelMeasurementCycle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelMeasurementCycle.Location = new System.Drawing.Point(3, 164);
            this.labelMeasurementCycle.Name = "labelMeasurementCycle";
            this.labelMeasurementCycle.Size = new System.Drawing.Size(140, 20);
            this.labelMeasurementCycle.TabIndex = 17;
            this.labelMeasurementCycle.Values.Text = "labelMeasurementCycle";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(149, 87);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(267, 70);
            this.textBoxDescription.TabIndex = 19;
            // 
            // textBoxCycle
            // 
            this.textBoxCycle.Location = new System.Drawing.Point(149, 163);
            this.textBoxCycle.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.textBoxCycle.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBoxCycle.Name = "textBoxCycle";
            this.textBoxCycle.Size = new System.Drawing.Size(100, 22);
            this.textBoxCycle.TabIndex = 20;
            this.textBoxCycle.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.textBoxCycle.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 4);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.textBoxIsc, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.textBoxPmax, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.textBoxUoc, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.textBoxModel, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.textBoxManufacturer, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelManufacturer, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelPVPanelTitle, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelUoc, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelIsc, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelModel, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelPmax, 2, 2);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 191);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(785, 113);
            this.tableLayoutPanel2.TabIndex = 24;
            // 
            // textBoxIsc
            // 
            this.textBoxIsc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxIsc.Location = new System.Drawing.Point(119, 87);
            this.textBoxIsc.Name = "textBoxIsc";
            this.textBoxIsc.Size = new System.Drawing.Size(289, 23);
            this.textBoxIsc.TabIndex = 20;
            // 
            // textBoxPmax
            // 
            this.textBoxPmax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPmax.Location = new System.Drawing.Point(492, 58);
            this.textBoxPmax.Name = "textBoxPmax";
            this.textBoxPmax.Size = new System.Drawing.Size(290, 23);
            this.textBoxPmax.TabIndex = 19;
            // 
            // textBoxUoc
            // 
            this.textBoxUoc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxUoc.Location = new System.Drawing.Point(119, 58);
            this.textBoxUoc.Name = "textBoxUoc";
            this.textBoxUoc.Size = new System.Drawing.Size(289, 23);
            this.textBoxUoc.TabIndex = 18;
            // 
            // textBoxModel
            // 
            this.textBoxModel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxModel.Location = new System.Drawing.Point(492, 29);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.Size = new System.Drawing.Size(290, 23);
            this.textBoxModel.TabIndex = 17;
            // 
            // textBoxManufacturer
            // 
            this.textBoxManufacturer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxManufacturer.Location = new System.Drawing.Point(119, 29);
            this.textBoxManufacturer.Name = "textBoxManufacturer";
            this.textBoxManufacturer.Size = new System.Drawing.Size(289, 23);
            this.textBoxManufacturer.TabIndex = 16;
            // 
            // labelManufacturer
            // 
            this.labelManufacturer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelManufacturer.Location = new System.Drawing.Point(3, 30);
            this.labelManufacturer.Name = "labelManufacturer";
            this.labelManufacturer.Size = new System.Drawing.Size(110, 20);
            this.labelManufacturer.TabIndex = 10;
            this.labelManufacturer.Values.Text = "labelManufacturer";
            // 
            // labelPVPanelTitle
            // 
            this.labelPVPanelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.SetColumnSpan(this.labelPVPanelTitle, 4);
            this.labelPVPanelTitle.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.labelPVPanelTitle.Location = new System.Drawing.Point(3, 3);
            this.labelPVPanelTitle.Name = "labelPVPanelTitle";
            this.labelPVPanelTitle.Size = new System.Drawing.Size(779, 20);
            this.labelPVPanelTitle.TabIndex = 9;
            this.labelPVPanelTitle.Values.Text = "labelPVPanelTitle";
            // 
            // labelUoc
            // 
            this.labelUoc.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelUoc.Location = new System.Drawing.Point(55, 59);
            this.labelUoc.Name = "labelUoc";
            this.labelUoc.Size = new System.Drawing.Size(58, 20);
            this.labelUoc.TabIndex = 11;
            this.labelUoc.Values.Text = "labelUoc";
            // 
            // labelIsc
            // 
            this.labelIsc.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelIsc.Location = new System.Drawing.Point(62, 88);
            this.labelIsc.Name = "labelIsc";
            this.labelIsc.Size = new System.Drawing.Size(51, 20);
            this.labelIsc.TabIndex = 12;
            this.labelIsc.Values.Text = "labelIsc";
            // 
            // labelModel
            // 
            this.labelModel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelModel.Location = new System.Drawing.Point(414, 30);
            this.labelModel.Name = "labelModel";
            this.labelModel.Size = new System.Drawing.Size(72, 20);
            this.labelModel.TabIndex = 13;
            this.labelModel.Values.Text = "labelModel";
            // 
            // labelPmax
            // 
            this.labelPmax.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelPmax.Location = new System.Drawing.Point(420, 59);
            this.labelPmax.Name = "labelPmax";
            this.labelPmax.Size = new System.Drawing.Size(66, 20);
            this.labelPmax.TabIndex = 14;
            this.labelPmax.Values.Text = "labelPmax";
            // 
            // MeasurmentDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MeasurmentDataControl";
            this.Size = new System.Drawing.Size(797, 423);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSaftyClass)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMeasurementsData;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelYearOfManufacture;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSafetyClass;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxID;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonID;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown textBoxYearOfManufacture;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDescription;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMeasurementCycle;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxDescription;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown textBoxCycle;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox textBoxSaftyClass;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxIsc;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxPmax;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUoc;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxModel;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxManufacturer;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelManufacturer;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPVPanelTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUoc;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelIsc;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelModel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPmax;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxPmppstc;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUocstc;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textboxIscstc;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxPVInstlationGrid;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPVInstalationGrid;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelArrayParameter;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUocSTCn;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelIscSTCn;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPmppSTCn;
    }
}
