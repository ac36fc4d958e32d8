namespace CPU_Indicator
{
    partial class FormSettings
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
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxSize = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownFrequency = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownXPos = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownYPos = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxFont = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.colorPickerLow = new CPU_Indicator.ColorPicker();
            this.label8 = new System.Windows.Forms.Label();
            this.colorPickerMedium = new CPU_Indicator.ColorPicker();
            this.label9 = new System.Windows.Forms.Label();
            this.colorPickerHigh = new CPU_Indicator.ColorPicker();
            this.label10 = new System.Windows.Forms.Label();
            this.colorPickerVeryHigh = new CPU_Indicator.ColorPicker();
            this.label11 = new System.Windows.Forms.Label();
            this.colorPickerBorder = new CPU_Indicator.ColorPicker();
            this.label12 = new System.Windows.Forms.Label();
            this.colorPickerFontColor = new CPU_Indicator.ColorPicker();
            this.checkBoxBorderMatchesFill = new System.Windows.Forms.CheckBox();
            this.checkBoxFontColorOverride = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Mode";
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.Items.AddRange(new object[] {
            "Text",
            "Box",
            "Circle"});
            this.comboBoxMode.Location = new System.Drawing.Point(110, 12);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(160, 21);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Text = "Size";
            // 
            // comboBoxSize
            // 
            this.comboBoxSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSize.Items.AddRange(new object[] {
            "Small",
            "Medium",
            "Large"});
            this.comboBoxSize.Location = new System.Drawing.Point(110, 39);
            this.comboBoxSize.Name = "comboBoxSize";
            this.comboBoxSize.Size = new System.Drawing.Size(160, 21);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Text = "Frequency (s)";
            // 
            // numericUpDownFrequency
            // 
            this.numericUpDownFrequency.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownFrequency.Location = new System.Drawing.Point(110, 66);
            this.numericUpDownFrequency.Name = "numericUpDownFrequency";
            this.numericUpDownFrequency.Size = new System.Drawing.Size(160, 21);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Text = "X position";
            // 
            // numericUpDownXPos
            // 
            this.numericUpDownXPos.Location = new System.Drawing.Point(110, 93);
            this.numericUpDownXPos.Name = "numericUpDownXPos";
            this.numericUpDownXPos.Size = new System.Drawing.Size(160, 21);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 123);
            this.label5.Name = "label5";
            this.label5.Text = "Y position";
            // 
            // numericUpDownYPos
            // 
            this.numericUpDownYPos.Location = new System.Drawing.Point(110, 120);
            this.numericUpDownYPos.Name = "numericUpDownYPos";
            this.numericUpDownYPos.Size = new System.Drawing.Size(160, 21);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 150);
            this.label6.Name = "label6";
            this.label6.Text = "Font";
            // 
            // comboBoxFont
            // 
            this.comboBoxFont.Location = new System.Drawing.Point(110, 147);
            this.comboBoxFont.Name = "comboBoxFont";
            this.comboBoxFont.Size = new System.Drawing.Size(160, 21);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 177);
            this.label7.Name = "label7";
            this.label7.Text = "Low";
            // 
            // colorPickerLow
            // 
            this.colorPickerLow.Location = new System.Drawing.Point(110, 174);
            this.colorPickerLow.Name = "colorPickerLow";
            this.colorPickerLow.Size = new System.Drawing.Size(160, 21);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 204);
            this.label8.Name = "label8";
            this.label8.Text = "Medium";
            // 
            // colorPickerMedium
            // 
            this.colorPickerMedium.Location = new System.Drawing.Point(110, 201);
            this.colorPickerMedium.Name = "colorPickerMedium";
            this.colorPickerMedium.Size = new System.Drawing.Size(160, 21);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 231);
            this.label9.Name = "label9";
            this.label9.Text = "High";
            // 
            // colorPickerHigh
            // 
            this.colorPickerHigh.Location = new System.Drawing.Point(110, 228);
            this.colorPickerHigh.Name = "colorPickerHigh";
            this.colorPickerHigh.Size = new System.Drawing.Size(160, 21);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 258);
            this.label10.Name = "label10";
            this.label10.Text = "Very high";
            // 
            // colorPickerVeryHigh
            // 
            this.colorPickerVeryHigh.Location = new System.Drawing.Point(110, 255);
            this.colorPickerVeryHigh.Name = "colorPickerVeryHigh";
            this.colorPickerVeryHigh.Size = new System.Drawing.Size(160, 21);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 285);
            this.label11.Name = "label11";
            this.label11.Text = "Border";
            // 
            // colorPickerBorder
            // 
            this.colorPickerBorder.Location = new System.Drawing.Point(110, 282);
            this.colorPickerBorder.Name = "colorPickerBorder";
            this.colorPickerBorder.Size = new System.Drawing.Size(160, 21);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 312);
            this.label12.Name = "label12";
            this.label12.Text = "Font colour";
            // 
            // colorPickerFontColor
            // 
            this.colorPickerFontColor.Location = new System.Drawing.Point(110, 309);
            this.colorPickerFontColor.Name = "colorPickerFontColor";
            this.colorPickerFontColor.Size = new System.Drawing.Size(160, 21);
            // 
            // checkBoxBorderMatchesFill
            // 
            this.checkBoxBorderMatchesFill.AutoSize = true;
            this.checkBoxBorderMatchesFill.Location = new System.Drawing.Point(12, 336);
            this.checkBoxBorderMatchesFill.Name = "checkBoxBorderMatchesFill";
            this.checkBoxBorderMatchesFill.Text = "Border matches fill";
            // 
            // checkBoxFontColorOverride
            // 
            this.checkBoxFontColorOverride.AutoSize = true;
            this.checkBoxFontColorOverride.Location = new System.Drawing.Point(12, 360);
            this.checkBoxFontColorOverride.Name = "checkBoxFontColorOverride";
            this.checkBoxFontColorOverride.Text = "Font colour follows load";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(114, 392);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(195, 392);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Text = "Cancel";
            // 
            // FormSettings
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(282, 427);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxMode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBoxSize);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownFrequency);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDownXPos);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDownYPos);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBoxFont);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.colorPickerLow);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.colorPickerMedium);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.colorPickerHigh);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.colorPickerVeryHigh);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.colorPickerBorder);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.colorPickerFontColor);
            this.Controls.Add(this.checkBoxBorderMatchesFill);
            this.Controls.Add(this.checkBoxFontColorOverride);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CPU Indicator Settings";
            this.Load += new System.EventHandler(this.FormSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxSize;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDownFrequency;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDownXPos;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDownYPos;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxFont;
        private System.Windows.Forms.Label label7;
        private CPU_Indicator.ColorPicker colorPickerLow;
        private System.Windows.Forms.Label label8;
        private CPU_Indicator.ColorPicker colorPickerMedium;
        private System.Windows.Forms.Label label9;
        private CPU_Indicator.ColorPicker colorPickerHigh;
        private System.Windows.Forms.Label label10;
        private CPU_Indicator.ColorPicker colorPickerVeryHigh;
        private System.Windows.Forms.Label label11;
        private CPU_Indicator.ColorPicker colorPickerBorder;
        private System.Windows.Forms.Label label12;
        private CPU_Indicator.ColorPicker colorPickerFontColor;
        private System.Windows.Forms.CheckBox checkBoxBorderMatchesFill;
        private System.Windows.Forms.CheckBox checkBoxFontColorOverride;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
