/*
 * Fills the controls from Properties.Settings.Default when the dialog loads. On OK, it writes each
 * control's value back into the settings and passes that value to the FormMain it was given. The
 * designer wires Load to FormSettings_Load and the OK button's Click to buttonOK_Click. Both
 * buttons carry a DialogResult, so either one closes the dialog. Cancel runs no code, so neither
 * the settings nor FormMain change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CPU_Indicator
{
    public partial class FormSettings : Form
    {
        /// <summary>
        /// The window whose update methods buttonOK_Click calls.
        /// </summary>
        private readonly FormMain formMain;

        public FormSettings(FormMain formMain)
        {
            InitializeComponent();
            this.formMain = formMain;
        }

        private void FormSettings_Load(object sender, EventArgs e)
        {
            var settings = Properties.Settings.Default;
            comboBoxMode.SelectedItem = settings.Mode;
            comboBoxSize.SelectedItem = settings.Size;
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside
            // Minimum..Maximum. With the default maximum of 100, a stored Frequency must be 1..100
            // and XPos or YPos 0..100, or Load fails here.
            numericUpDownFrequency.Value = settings.Frequency;
            numericUpDownXPos.Value = settings.XPos;
            numericUpDownYPos.Value = settings.YPos;
            // The font list is filled each time the dialog loads. comboBoxFont is not a drop-down
            // list, so the next line can show any name, even one absent from the list.
            foreach (FontFamily family in FontFamily.Families)
            {
                comboBoxFont.Items.Add(family.Name);
            }
            comboBoxFont.Text = settings.Font;
            checkBoxBorderMatchesFill.Checked = settings.BorderMatchesFill;
            checkBoxFontColorOverride.Checked = settings.FontColorOverride;
            // Each picker gets its colours before any SelectedValue is set, because a picker only
            // selects a colour among its items and keeps its old selection for any other.
            foreach (ColorPicker picker in new[] { colorPickerLow, colorPickerMedium, colorPickerHigh, colorPickerVeryHigh, colorPickerBorder, colorPickerFontColor })
            {
                picker.AddStandardColors();
            }
            colorPickerLow.SelectedValue = settings.LowColor;
            colorPickerMedium.SelectedValue = settings.MediumColor;
            colorPickerHigh.SelectedValue = settings.HighColor;
            colorPickerVeryHigh.SelectedValue = settings.VeryHighColor;
            colorPickerBorder.SelectedValue = settings.BorderColor;
            // This stays the last step, because FormSettingsTests waits for this picker to have a
            // selection as its sign that Load has finished.
            colorPickerFontColor.SelectedValue = settings.FontColor;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Saving is left to FormMain, which saves after the dialog closes.
            var settings = Properties.Settings.Default;
            // Each value is stored first and then pushed to FormMain. If no item is selected, the
            // cast yields null, and null is stored and passed on.
            settings.Mode = (string)comboBoxMode.SelectedItem;
            formMain.ModetUpdate(settings.Mode);
            settings.Size = (string)comboBoxSize.SelectedItem;
            formMain.SizeUpdate(settings.Size);
            // The value is stored in seconds but handed to the timer in milliseconds, so 3 becomes
            // 3000.
            settings.Frequency = (int)numericUpDownFrequency.Value;
            formMain.TimerUpdate(settings.Frequency * 1000);
            settings.XPos = (int)numericUpDownXPos.Value;
            formMain.XPosUpdate(settings.XPos);
            settings.YPos = (int)numericUpDownYPos.Value;
            formMain.YPosUpdate(settings.YPos);
            settings.Font = comboBoxFont.Text;
            formMain.FontUpdte(settings.Font);
            settings.BorderMatchesFill = checkBoxBorderMatchesFill.Checked;
            formMain.BorderMatchesFillUpdate(settings.BorderMatchesFill);
            settings.FontColorOverride = checkBoxFontColorOverride.Checked;
            // Font-colour override is a property set directly, not an update method like its
            // neighbours.
            formMain.FontOverride = settings.FontColorOverride;
            settings.LowColor = colorPickerLow.SelectedValue;
            formMain.LowColorUpdate(settings.LowColor);
            settings.MediumColor = colorPickerMedium.SelectedValue;
            formMain.MediumColorUpdate(settings.MediumColor);
            settings.HighColor = colorPickerHigh.SelectedValue;
            formMain.HighColorUpdate(settings.HighColor);
            settings.VeryHighColor = colorPickerVeryHigh.SelectedValue;
            formMain.VeryHighColorUpdate(settings.VeryHighColor);
            settings.BorderColor = colorPickerBorder.SelectedValue;
            formMain.BorderColorUpdate(settings.BorderColor);
            settings.FontColor = colorPickerFontColor.SelectedValue;
            formMain.FontColorUpdate(settings.FontColor);
        }
    }
}
