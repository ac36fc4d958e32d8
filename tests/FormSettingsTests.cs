/*
 * Tests that open the settings dialog through FormMain's menu handler, change its controls on the
 * dialog's own thread and close it with OK or Cancel. They then check FormMain's state and the
 * saved settings. A separate test checks how a standalone ColorPicker selects by name or colour.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CPU_Indicator;
using CPU_Indicator.Properties;
using Xunit;
using static RunningIndicator;
using Timer = System.Windows.Forms.Timer;

public class FormSettingsTests
{
    /// <summary>Opens the dialog from the tray menu, changes it through <paramref name="change"/> and closes it with the button.</summary>
    static void UseDialog(RunningIndicator indicator, string button, System.Action<FormSettings> change)
    {
        // Sent without waiting, since the test must keep running to find the dialog and close it.
        indicator.Call("settingsToolStripMenuItem_Click", wait: false);
        // Load preselects the font colour last.
        FormSettings dialog = WaitFor(() => Application.OpenForms.OfType<FormSettings>()
            .FirstOrDefault(f => Field<ColorPicker>(f, "colorPickerFontColor").SelectedIndex >= 0));
        // Controls are changed and the button is clicked on the dialog's own thread. PerformClick
        // raises Click, and the button's DialogResult closes the dialog.
        dialog.Invoke((MethodInvoker)(() =>
        {
            change(dialog);
            Field<Button>(dialog, button).PerformClick();
        }));
        // Results are read only after the dialog has been disposed.
        WaitFor(() => dialog.IsDisposed);
    }

    [Fact]
    public void OkHandsTheChangedSettingsToTheIndicatorAndCancelChangesNothing()
    {
        using (var indicator = new RunningIndicator())
        {
            UseDialog(indicator, "buttonOK", dialog =>
            {
                Field<ComboBox>(dialog, "comboBoxMode").SelectedItem = "Circle";
                Field<ComboBox>(dialog, "comboBoxSize").SelectedItem = "Small";
                Field<NumericUpDown>(dialog, "numericUpDownFrequency").Value = 3;
                Field<NumericUpDown>(dialog, "numericUpDownXPos").Value = 2;
                Field<NumericUpDown>(dialog, "numericUpDownYPos").Value = 4;
                // The font box accepts free text, so the name does not have to be picked from its
                // list.
                Field<ComboBox>(dialog, "comboBoxFont").Text = "DejaVu Serif";
                Field<CheckBox>(dialog, "checkBoxBorderMatchesFill").Checked = true;
                Field<CheckBox>(dialog, "checkBoxFontColorOverride").Checked = true;
                Field<ColorPicker>(dialog, "colorPickerLow").SelectedText = "Lime";
                Field<ColorPicker>(dialog, "colorPickerMedium").SelectedText = "Cyan";
                Field<ColorPicker>(dialog, "colorPickerHigh").SelectedText = "Purple";
                Field<ColorPicker>(dialog, "colorPickerVeryHigh").SelectedText = "Fuchsia";
                Field<ColorPicker>(dialog, "colorPickerBorder").SelectedText = "Gray";
                Field<ColorPicker>(dialog, "colorPickerFontColor").SelectedText = "Blue";
            });
            // Frequency 3 appears as 3000, the milliseconds buttonOK_Click passes to the timer.
            var expected = ("Circle", "Small", 3000, 2, 4, "DejaVu Serif", true, true);
            var colours = new[] { Color.Lime, Color.Cyan, Color.Purple, Color.Fuchsia, Color.Gray, Color.Blue };
            Assert.Equal(expected, indicator.Get(f => (f.Mode, f.IconSize, Field<Timer>(f, "TmrUpdateUsage").Interval, f.x1, f.y1, f.DisplayFont, f.BorderMatchesFill, f.FontOverride)));
            Assert.Equal(colours, indicator.Get(f => new[] { f.Low.Color, f.Medium.Color, f.High.Color, f.VeryHigh.Color, f.BorderColor.Color, f.FontColor }));
            // Reloading shows the values reached the saved file, not only memory.
            Settings.Default.Reload();
            Settings s = Settings.Default;
            // Frequency is multiplied by 1000 here so the same tuple serves both checks.
            Assert.Equal(expected, (s.Mode, s.Size, s.Frequency * 1000, s.XPos, s.YPos, s.Font, s.BorderMatchesFill, s.FontColorOverride));
            Assert.Equal(colours, new[] { s.LowColor, s.MediumColor, s.HighColor, s.VeryHighColor, s.BorderColor, s.FontColor });

            UseDialog(indicator, "buttonCancel", dialog =>
            {
                // Lime shows the dialog reloads the saved settings each time it opens.
                Assert.Equal("Lime", Field<ColorPicker>(dialog, "colorPickerLow").SelectedText);
                Field<ComboBox>(dialog, "comboBoxMode").SelectedItem = "Text";
                Field<ColorPicker>(dialog, "colorPickerLow").SelectedText = "Red";
            });
            // After Cancel, both FormMain and the saved settings still hold OK's values.
            Assert.Equal(("Circle", Color.Lime), indicator.Get(f => (f.Mode, f.Low.Color)));
            Settings.Default.Reload();
            Assert.Equal(("Circle", Color.Lime), (Settings.Default.Mode, Settings.Default.LowColor));
        }
    }

    [Fact]
    public void ColorPickerSelectsByNameOrColourAndKeepsItsSelectionForUnknownOnes()
    {
        // A picker used without any form.
        var picker = new ColorPicker();
        picker.AddStandardColors();
        // Right after filling, nothing is selected: the text is empty and the value reads White.
        Assert.Equal((string.Empty, Color.White), (picker.SelectedText, picker.SelectedValue));
        picker.SelectedText = "Lime";
        Assert.Equal(Color.Lime, picker.SelectedValue);
        // An unknown name leaves Lime selected.
        picker.SelectedText = "Unknown";
        Assert.Equal("Lime", picker.SelectedText);
        picker.SelectedValue = Color.Purple;
        Assert.Equal("Purple", picker.SelectedText);
        // A colour not in the list leaves Purple selected.
        picker.SelectedValue = Color.FromArgb(1, 2, 3);
        Assert.Equal(Color.Purple, picker.SelectedValue);
    }
}
