namespace FormalityEncryet
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using MachineInfo;

    public class Frm_Encryption : Form
    {
        private MachineInfo.HardwareProbe.MachineKeyGenerator keyGenerator;

        private System.ComponentModel.IContainer components;
        private Button buttonGenerate;
        private Button buttonBrowse;
        private CheckBox checkBoxItem3;
        private CheckBox checkBoxItem4;
        private DateTimePicker dateTimePickerExpiry;
        private Label labelDate;
        private Label labelFilePath;
        private OpenFileDialog openFileDialog;
        private GroupBox groupBoxDate;
        private GroupBox groupBoxUsage;
        private GroupBox groupBoxFile;
        private GroupBox groupBoxHardware;
        private RadioButton radioButtonLimit1;
        private CheckBox checkBoxItem2;
        private NumericUpDown numericLimit3;
        private NumericUpDown numericLimit2;
        private NumericUpDown numericLimit1;
        private RadioButton radioButtonLimit3;
        private RadioButton radioButtonLimit2;
        private TabControl tabControl;
        private TabPage tabPageHardware;
        private TabPage tabPageLimits;
        private TextBox textBoxFilePath;
        private RadioButton radioButtonDate;
        private ComboBox comboBoxItems;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Frm_Encryption()
        {
            keyGenerator = new MachineInfo.HardwareProbe.MachineKeyGenerator();
            components = null;
            this.InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Frm_Encryption_Shown(object o, System.EventArgs s)
        {
            keyGenerator.FillComboBox(comboBoxItems);
            comboBoxItems.SelectedIndex = 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonGenerate_Click(object o, System.EventArgs s)
        {
            string machineKey = "";
            string limitText = "";

            if (textBoxFilePath.Text == "")
            {
                MessageBox.Show(Messages.GetString(0));
                return;
            }

            FileInfo info = new FileInfo(textBoxFilePath.Text.Trim());
            if (!info.Exists)
            {
                MessageBox.Show(Messages.GetString(32));
                return;
            }

            if (info.Extension.ToUpper() != Messages.GetString(56))
            {
                MessageBox.Show(Messages.GetString(68));
                return;
            }

            machineKey = keyGenerator.ComputeKey(groupBoxHardware, comboBoxItems);

            if (radioButtonDate.Checked)
            {
                limitText = Messages.GetString(104) + dateTimePickerExpiry.Value.ToShortDateString() + Messages.GetString(110);
            }
            if (radioButtonLimit1.Checked)
            {
                limitText = Messages.GetString(104) + ((int) numericLimit1.Value).ToString() + Messages.GetString(116);
            }
            if (radioButtonLimit2.Checked)
            {
                limitText = Messages.GetString(104) + ((int) numericLimit2.Value).ToString() + Messages.GetString(122);
            }
            if (radioButtonLimit3.Checked)
            {
                limitText = Messages.GetString(104) + ((int) numericLimit3.Value).ToString() + Messages.GetString(128);
            }

            if (machineKey.Trim() == "")
            {
                MessageBox.Show(Messages.GetString(134));
                return;
            }
            keyGenerator.AppendToFile(MachineInfo.HardwareProbe.MachineKeyGenerator.BasePath, machineKey.Trim() + limitText.Trim());
            keyGenerator.WriteKeyFile(machineKey.Trim());
            MessageBox.Show(Messages.GetString(166));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonBrowse_Click(object o, System.EventArgs s)
        {
            string fileName = "";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxFilePath.Text = openFileDialog.FileName;
                MachineInfo.HardwareProbe.MachineKeyGenerator.BasePath = openFileDialog.FileName;
                FileInfo info = new FileInfo(textBoxFilePath.Text.Trim());
                fileName = info.Name;
                MachineInfo.HardwareProbe.MachineKeyGenerator.FileName = fileName.Substring(0, fileName.Length - 4);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SelectRadioButton(RadioButton o)
        {
            radioButtonDate.Checked = false;
            radioButtonLimit1.Checked = false;
            radioButtonLimit2.Checked = false;
            radioButtonLimit3.Checked = false;
            o.Checked = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void radioButton_MouseUp(object o, MouseEventArgs s)
        {
            SelectRadioButton((RadioButton) o);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Encryption));
            this.tabControl = new TabControl();
            this.tabPageHardware = new TabPage();
            this.groupBoxFile = new GroupBox();
            this.buttonGenerate = new Button();
            this.labelFilePath = new Label();
            this.buttonBrowse = new Button();
            this.textBoxFilePath = new TextBox();
            this.groupBoxHardware = new GroupBox();
            this.comboBoxItems = new ComboBox();
            this.checkBoxItem4 = new CheckBox();
            this.checkBoxItem3 = new CheckBox();
            this.checkBoxItem2 = new CheckBox();
            CheckBox checkBox1 = new CheckBox();
            this.tabPageLimits = new TabPage();
            this.groupBoxUsage = new GroupBox();
            this.radioButtonLimit3 = new RadioButton();
            this.radioButtonLimit2 = new RadioButton();
            this.radioButtonLimit1 = new RadioButton();
            this.numericLimit3 = new NumericUpDown();
            this.numericLimit2 = new NumericUpDown();
            this.numericLimit1 = new NumericUpDown();
            this.groupBoxDate = new GroupBox();
            this.radioButtonDate = new RadioButton();
            this.dateTimePickerExpiry = new DateTimePicker();
            this.labelDate = new Label();
            this.openFileDialog = new OpenFileDialog();
            this.tabControl.SuspendLayout();
            this.tabPageHardware.SuspendLayout();
            this.groupBoxFile.SuspendLayout();
            this.groupBoxHardware.SuspendLayout();
            this.tabPageLimits.SuspendLayout();
            this.groupBoxUsage.SuspendLayout();
            this.numericLimit3.BeginInit();
            this.numericLimit2.BeginInit();
            this.numericLimit1.BeginInit();
            this.groupBoxDate.SuspendLayout();
            this.SuspendLayout();
            checkBox1.AutoSize = true;
            checkBox1.Location = new System.Drawing.Point(0x15, 0x22);
            checkBox1.Name = Messages.GetString(190);
            checkBox1.Size = new System.Drawing.Size(0x48, 0x10);
            checkBox1.TabIndex = 0;
            checkBox1.Tag = Messages.GetString(220);
            checkBox1.Text = Messages.GetString(226);
            checkBox1.UseVisualStyleBackColor = true;
            this.tabControl.Controls.Add(this.tabPageHardware);
            this.tabControl.Controls.Add(this.tabPageLimits);
            this.tabControl.Location = new System.Drawing.Point(4, 5);
            this.tabControl.Name = Messages.GetString(238);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(0x13f, 0xf6);
            this.tabControl.TabIndex = 3;
            this.tabPageHardware.Controls.Add(this.groupBoxFile);
            this.tabPageHardware.Controls.Add(this.groupBoxHardware);
            this.tabPageHardware.Location = new System.Drawing.Point(4, 0x16);
            this.tabPageHardware.Name = Messages.GetString(264);
            this.tabPageHardware.Padding = new Padding(3);
            this.tabPageHardware.Size = new System.Drawing.Size(0x137, 220);
            this.tabPageHardware.TabIndex = 0;
            this.tabPageHardware.Text = Messages.GetString(292);
            this.tabPageHardware.UseVisualStyleBackColor = true;
            this.groupBoxFile.Controls.Add(this.buttonGenerate);
            this.groupBoxFile.Controls.Add(this.labelFilePath);
            this.groupBoxFile.Controls.Add(this.buttonBrowse);
            this.groupBoxFile.Controls.Add(this.textBoxFilePath);
            this.groupBoxFile.Location = new System.Drawing.Point(6, 0x79);
            this.groupBoxFile.Name = Messages.GetString(308);
            this.groupBoxFile.Size = new System.Drawing.Size(0x129, 100);
            this.groupBoxFile.TabIndex = 1;
            this.groupBoxFile.TabStop = false;
            this.groupBoxFile.Text = Messages.GetString(330);
            this.buttonGenerate.Location = new System.Drawing.Point(0xb8, 0x47);
            this.buttonGenerate.Name = Messages.GetString(348);
            this.buttonGenerate.Size = new System.Drawing.Size(0x5d, 0x17);
            this.buttonGenerate.TabIndex = 3;
            this.buttonGenerate.Text = Messages.GetString(330);
            this.buttonGenerate.UseVisualStyleBackColor = true;
            this.buttonGenerate.Click += new EventHandler(this.buttonGenerate_Click);
            this.labelFilePath.AutoSize = true;
            this.labelFilePath.Location = new System.Drawing.Point(9, 0x11);
            this.labelFilePath.Name = Messages.GetString(372);
            this.labelFilePath.Size = new System.Drawing.Size(0x7d, 12);
            this.labelFilePath.TabIndex = 2;
            this.labelFilePath.Text = Messages.GetString(388);
            this.buttonBrowse.Location = new System.Drawing.Point(0xf4, 0x26);
            this.buttonBrowse.Name = Messages.GetString(412);
            this.buttonBrowse.Size = new System.Drawing.Size(0x21, 0x17);
            this.buttonBrowse.TabIndex = 1;
            this.buttonBrowse.Text = Messages.GetString(438);
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new EventHandler(this.buttonBrowse_Click);
            this.textBoxFilePath.Location = new System.Drawing.Point(10, 0x26);
            this.textBoxFilePath.Name = Messages.GetString(448);
            this.textBoxFilePath.Size = new System.Drawing.Size(0xe4, 0x15);
            this.textBoxFilePath.TabIndex = 0;
            this.groupBoxHardware.Controls.Add(this.comboBoxItems);
            this.groupBoxHardware.Controls.Add(this.checkBoxItem4);
            this.groupBoxHardware.Controls.Add(this.checkBoxItem3);
            this.groupBoxHardware.Controls.Add(this.checkBoxItem2);
            this.groupBoxHardware.Controls.Add(checkBox1);
            this.groupBoxHardware.Location = new System.Drawing.Point(6, 6);
            this.groupBoxHardware.Name = Messages.GetString(476);
            this.groupBoxHardware.Size = new System.Drawing.Size(0x129, 0x6d);
            this.groupBoxHardware.TabIndex = 0;
            this.groupBoxHardware.TabStop = false;
            this.groupBoxHardware.Text = Messages.GetString(514);
            this.comboBoxItems.FormattingEnabled = true;
            this.comboBoxItems.Location = new System.Drawing.Point(0x92, 0x38);
            this.comboBoxItems.Name = Messages.GetString(528);
            this.comboBoxItems.Size = new System.Drawing.Size(0x54, 20);
            this.comboBoxItems.TabIndex = 15;
            this.checkBoxItem4.AutoSize = true;
            this.checkBoxItem4.Location = new System.Drawing.Point(0x92, 0x22);
            this.checkBoxItem4.Name = Messages.GetString(558);
            this.checkBoxItem4.Size = new System.Drawing.Size(0x54, 0x10);
            this.checkBoxItem4.TabIndex = 3;
            this.checkBoxItem4.Tag = Messages.GetString(588);
            this.checkBoxItem4.Text = Messages.GetString(594);
            this.checkBoxItem4.UseVisualStyleBackColor = true;
            this.checkBoxItem3.AutoSize = true;
            this.checkBoxItem3.Location = new System.Drawing.Point(0x15, 0x4e);
            this.checkBoxItem3.Name = Messages.GetString(608);
            this.checkBoxItem3.Size = new System.Drawing.Size(0x60, 0x10);
            this.checkBoxItem3.TabIndex = 2;
            this.checkBoxItem3.Tag = Messages.GetString(636);
            this.checkBoxItem3.Text = Messages.GetString(642);
            this.checkBoxItem3.UseVisualStyleBackColor = true;
            this.checkBoxItem2.AutoSize = true;
            this.checkBoxItem2.Location = new System.Drawing.Point(0x15, 0x38);
            this.checkBoxItem2.Name = Messages.GetString(658);
            this.checkBoxItem2.Size = new System.Drawing.Size(0x4e, 0x10);
            this.checkBoxItem2.TabIndex = 1;
            this.checkBoxItem2.Tag = Messages.GetString(686);
            this.checkBoxItem2.Text = Messages.GetString(692);
            this.checkBoxItem2.UseVisualStyleBackColor = true;
            this.tabPageLimits.Controls.Add(this.groupBoxUsage);
            this.tabPageLimits.Controls.Add(this.groupBoxDate);
            this.tabPageLimits.Location = new System.Drawing.Point(4, 0x16);
            this.tabPageLimits.Name = Messages.GetString(708);
            this.tabPageLimits.Size = new System.Drawing.Size(0x137, 220);
            this.tabPageLimits.TabIndex = 1;
            this.tabPageLimits.Text = Messages.GetString(736);
            this.tabPageLimits.UseVisualStyleBackColor = true;
            this.groupBoxUsage.Controls.Add(this.radioButtonLimit3);
            this.groupBoxUsage.Controls.Add(this.radioButtonLimit2);
            this.groupBoxUsage.Controls.Add(this.radioButtonLimit1);
            this.groupBoxUsage.Controls.Add(this.numericLimit3);
            this.groupBoxUsage.Controls.Add(this.numericLimit2);
            this.groupBoxUsage.Controls.Add(this.numericLimit1);
            this.groupBoxUsage.Location = new System.Drawing.Point(0x11, 0x54);
            this.groupBoxUsage.Name = Messages.GetString(748);
            this.groupBoxUsage.Size = new System.Drawing.Size(0x119, 0x77);
            this.groupBoxUsage.TabIndex = 1;
            this.groupBoxUsage.TabStop = false;
            this.groupBoxUsage.Text = Messages.GetString(780);
            this.radioButtonLimit3.AutoSize = true;
            this.radioButtonLimit3.Location = new System.Drawing.Point(0x21, 0x59);
            this.radioButtonLimit3.Name = Messages.GetString(792);
            this.radioButtonLimit3.Size = new System.Drawing.Size(0x47, 0x10);
            this.radioButtonLimit3.TabIndex = 8;
            this.radioButtonLimit3.TabStop = true;
            this.radioButtonLimit3.Text = Messages.GetString(818);
            this.radioButtonLimit3.UseVisualStyleBackColor = true;
            this.radioButtonLimit3.MouseUp += new MouseEventHandler(this.radioButton_MouseUp);
            this.radioButtonLimit2.AutoSize = true;
            this.radioButtonLimit2.Location = new System.Drawing.Point(0x21, 0x3a);
            this.radioButtonLimit2.Name = Messages.GetString(830);
            this.radioButtonLimit2.Size = new System.Drawing.Size(0x47, 0x10);
            this.radioButtonLimit2.TabIndex = 7;
            this.radioButtonLimit2.TabStop = true;
            this.radioButtonLimit2.Text = Messages.GetString(852);
            this.radioButtonLimit2.UseVisualStyleBackColor = true;
            this.radioButtonLimit2.MouseUp += new MouseEventHandler(this.radioButton_MouseUp);
            this.radioButtonLimit1.AutoSize = true;
            this.radioButtonLimit1.Location = new System.Drawing.Point(0x21, 0x1b);
            this.radioButtonLimit1.Name = Messages.GetString(864);
            this.radioButtonLimit1.Size = new System.Drawing.Size(0x47, 0x10);
            this.radioButtonLimit1.TabIndex = 6;
            this.radioButtonLimit1.TabStop = true;
            this.radioButtonLimit1.Text = Messages.GetString(890);
            this.radioButtonLimit1.UseVisualStyleBackColor = true;
            this.radioButtonLimit1.MouseUp += new MouseEventHandler(this.radioButton_MouseUp);
            this.numericLimit3.Location = new System.Drawing.Point(0x72, 0x56);
            this.numericLimit3.Maximum = new decimal(new int[] { 0x186a0, 0, 0, 0 });
            this.numericLimit3.Name = Messages.GetString(902);
            this.numericLimit3.Size = new System.Drawing.Size(0x83, 0x15);
            this.numericLimit3.TabIndex = 5;
            this.numericLimit2.Location = new System.Drawing.Point(0x72, 0x37);
            this.numericLimit2.Maximum = new decimal(new int[] { 0x2710, 0, 0, 0 });
            this.numericLimit2.Name = Messages.GetString(928);
            this.numericLimit2.Size = new System.Drawing.Size(0x83, 0x15);
            this.numericLimit2.TabIndex = 4;
            this.numericLimit1.Location = new System.Drawing.Point(0x72, 0x18);
            this.numericLimit1.Maximum = new decimal(new int[] { 0x3e8, 0, 0, 0 });
            this.numericLimit1.Name = Messages.GetString(950);
            this.numericLimit1.Size = new System.Drawing.Size(0x83, 0x15);
            this.numericLimit1.TabIndex = 3;
            this.groupBoxDate.Controls.Add(this.radioButtonDate);
            this.groupBoxDate.Controls.Add(this.dateTimePickerExpiry);
            this.groupBoxDate.Controls.Add(this.labelDate);
            this.groupBoxDate.Location = new System.Drawing.Point(0x11, 13);
            this.groupBoxDate.Name = Messages.GetString(974);
            this.groupBoxDate.Size = new System.Drawing.Size(0x119, 0x37);
            this.groupBoxDate.TabIndex = 0;
            this.groupBoxDate.TabStop = false;
            this.groupBoxDate.Text = Messages.GetString(1004);
            this.radioButtonDate.AutoSize = true;
            this.radioButtonDate.Location = new System.Drawing.Point(0x21, 0x18);
            this.radioButtonDate.Name = Messages.GetString(1016);
            this.radioButtonDate.Size = new System.Drawing.Size(0x47, 0x10);
            this.radioButtonDate.TabIndex = 2;
            this.radioButtonDate.TabStop = true;
            this.radioButtonDate.Text = Messages.GetString(1040);
            this.radioButtonDate.UseVisualStyleBackColor = true;
            this.radioButtonDate.MouseUp += new MouseEventHandler(this.radioButton_MouseUp);
            this.dateTimePickerExpiry.Location = new System.Drawing.Point(0x72, 0x15);
            this.dateTimePickerExpiry.Name = Messages.GetString(1052);
            this.dateTimePickerExpiry.Size = new System.Drawing.Size(0x83, 0x15);
            this.dateTimePickerExpiry.TabIndex = 1;
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(0x26, 0x1a);
            this.labelDate.Name = Messages.GetString(1086);
            this.labelDate.Size = new System.Drawing.Size(0x41, 12);
            this.labelDate.TabIndex = 0;
            this.labelDate.Text = Messages.GetString(1102);
            this.openFileDialog.FileName = Messages.GetString(1116);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x148, 0xfe);
            base.Controls.Add(this.tabControl);
            this.Icon = (Icon) resources.GetObject(Messages.GetString(1150));
            base.Name = Messages.GetString(1174);
            this.Text = Messages.GetString(1206);
            base.Shown += new EventHandler(this.Frm_Encryption_Shown);
            this.tabControl.ResumeLayout(false);
            this.tabPageHardware.ResumeLayout(false);
            this.groupBoxFile.ResumeLayout(false);
            this.groupBoxFile.PerformLayout();
            this.groupBoxHardware.ResumeLayout(false);
            this.groupBoxHardware.PerformLayout();
            this.tabPageLimits.ResumeLayout(false);
            this.groupBoxUsage.ResumeLayout(false);
            this.groupBoxUsage.PerformLayout();
            this.numericLimit3.EndInit();
            this.numericLimit2.EndInit();
            this.numericLimit1.EndInit();
            this.groupBoxDate.ResumeLayout(false);
            this.groupBoxDate.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
