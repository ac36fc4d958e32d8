/*
 * xUnit tests that run the real program through RunningIndicator and work on its FormMain from the
 * test thread. They check the tray icon and menu, the settings read at start, the pixels drawn for
 * each mode and load band, saving on exit, and the double-click launch. Private fields are read
 * through Field, and each read of form state goes through Get, so it runs on the form's own
 * thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using CPU_Indicator;
using CPU_Indicator.Properties;
using Xunit;
using static RunningIndicator;
using Timer = System.Windows.Forms.Timer;

public class FormMainTests
{
    /// <summary>
    /// Scans every pixel by splitting one index into column i % Width and row i / Width. With width
    /// 32, i = 33 gives (1, 1). Colours are compared by ARGB, so a named colour matches a drawn
    /// pixel of the same value.
    /// </summary>
    static bool HasPixel(Bitmap icon, Color color) =>
        Enumerable.Range(0, icon.Width * icon.Height).Any(i => icon.GetPixel(i % icon.Width, i / icon.Width).ToArgb() == color.ToArgb());

    [Fact]
    public void StartPutsUpTheTrayIconAndLoadsTheSavedSettings()
    {
        // These settings are saved before the program starts, so FormMain reads them as it starts
        // up.
        using (var indicator = new RunningIndicator(s => { s.Mode = "Circle"; s.Frequency = 2; s.LowColor = Color.Lime; s.XPos = 1; s.Size = "Small"; s.FontColorOverride = true; }))
        {
            NotifyIcon icon = Field<NotifyIcon>(indicator.Form, "NotifyIcon1");
            Assert.Equal("CPU Indicator", indicator.Get(f => icon.Text));
            Assert.Equal(new[] { "Settings", "Exit" }, indicator.Get(f => icon.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray()));
            // Frequency 2 becomes a timer interval of 2000 ms.
            Assert.Equal(("Circle", 2000, Color.Lime, 1, "Small", true),
                indicator.Get(f => (f.Mode, f.TimerInterval, f.Low.Color, f.x1, f.IconSize, f.FontOverride)));
        }
    }

    [Fact]
    public void TextModeDrawsTheDigitsInTheFontColourOrTheBandColour()
    {
        // 42 lies in the medium band, which runs from 26 to 50 in the band test below. So blue is
        // the band colour and yellow is the font colour.
        using (var indicator = new RunningIndicator(s => { s.Mode = "Text"; s.FontColor = Color.Yellow; s.MediumColor = Color.Blue; }))
        {
            Bitmap icon = indicator.Draw(42);
            Assert.Equal("42", indicator.Form.TextTotal);
            Assert.True(HasPixel(icon, Color.Yellow) && !HasPixel(icon, Color.Blue));
            // Once the override is on, the digits take the band colour instead of the font colour.
            indicator.Form.FontOverride = true;
            icon = indicator.Draw(42);
            Assert.True(HasPixel(icon, Color.Blue) && !HasPixel(icon, Color.Yellow));
        }
    }

    [Fact]
    public void BoxAndCircleDrawTheChosenSizeInTheBandColourWithItsBorder()
    {
        // Uses the starting mode and size. Load 10 falls in the low band.
        using (var indicator = new RunningIndicator(s => { s.LowColor = Color.Green; s.BorderColor = Color.Black; }))
        {
            Bitmap icon = indicator.Draw(10);
            // On the 32×32 icon, the centre holds the fill, and both the top edge and a pixel near
            // the right edge hold the border.
            Assert.Equal(Color.Green.ToArgb(), icon.GetPixel(15, 15).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), icon.GetPixel(15, 0).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), icon.GetPixel(30, 15).ToArgb());

            indicator.Form.ModetUpdate("Circle");
            indicator.Form.SizeUpdate("Small");
            // With the border matching the fill, even the circle's top edge at (5, 0) is green.
            indicator.Form.BorderMatchesFillUpdate(true);
            icon = indicator.Draw(10);
            Assert.Equal(Color.Green.ToArgb(), icon.GetPixel(5, 5).ToArgb());
            Assert.Equal(Color.Green.ToArgb(), icon.GetPixel(5, 0).ToArgb());
            // An alpha of 0 marks a pixel left fully transparent. That is the corner outside the
            // circle, and the centre outside the small size.
            Assert.Equal(0, icon.GetPixel(0, 0).A);
            Assert.Equal(0, icon.GetPixel(15, 15).A);
        }
    }

    [Fact]
    public void LoadBandsChangeAt26And51And76AndTheLoadIsClampedAt99()
    {
        using (var indicator = new RunningIndicator(s => { s.LowColor = Color.Green; s.MediumColor = Color.Blue; s.HighColor = Color.Orange; s.VeryHighColor = Color.Red; }))
        {
            // Pairs sit on each side of 26, 51 and 76. The value 100 checks the top of the range.
            foreach (var (usage, band) in new[] { (25, Color.Green), (26, Color.Blue), (50, Color.Blue), (51, Color.Orange), (75, Color.Orange), (76, Color.Red), (100, Color.Red) })
            {
                // The usage is kept in both tuples, so a failing assertion names the load that
                // drew the wrong colour.
                Assert.Equal((usage, band.ToArgb()), (usage, indicator.Draw(usage).GetPixel(15, 15).ToArgb()));
            }
            // After drawing 100, the stored total reads 99.
            Assert.Equal(99, indicator.Form.totalUsage);
        }
    }

    [Fact]
    public void ExitStopsTheTimerAndSavesTheSettings()
    {
        using (var indicator = new RunningIndicator())
        {
            // The timer is read before exit, while the form still exists.
            Timer timer = Field<Timer>(indicator.Form, "TmrUpdateUsage");
            Settings.Default.Mode = "Circle";
            // Sent with BeginInvoke, so the test thread does not wait on a call whose handler ends
            // the program.
            indicator.Call("exitToolStripMenuItem_Click", wait: false);
            indicator.WaitForExit();
            Assert.False(timer.Enabled);
            // Reload reads the saved file, so Circle proves a save ran. Size was never changed and
            // reads "Large".
            Settings.Default.Reload();
            Assert.Equal(("Circle", "Large"), (Settings.Default.Mode, Settings.Default.Size));
        }
    }

    [Fact]
    public void DoubleClickStartsTheTaskManager()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        string taskManager = Path.Combine(folder, "taskmgr.exe");
        Directory.CreateDirectory(folder);
        File.WriteAllText(taskManager, "#!/bin/sh\ntouch \"$0.ran\"\n");
        // The file must be executable before it can be started.
        Process.Start("chmod", "+x " + taskManager).WaitForExit();
        string path = Environment.GetEnvironmentVariable("PATH");
        // Putting the folder first on PATH makes this script the one found for a start by name.
        Environment.SetEnvironmentVariable("PATH", folder + Path.PathSeparator + path);
        try
        {
            using (var indicator = new RunningIndicator())
            {
                indicator.Call("NotifyIcon1_DoubleClick");
                // WaitFor polls up to 200 times, 50 ms apart, so the script has about 10 seconds
                // to run.
                WaitFor(() => File.Exists(taskManager + ".ran"));
            }
        }
        finally
        {
            // PATH and the folder are restored even when the test fails.
            Environment.SetEnvironmentVariable("PATH", path);
            Directory.Delete(folder, true);
        }
    }
}
