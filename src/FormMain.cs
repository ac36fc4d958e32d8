/*
 * Shows live CPU usage as the tray icon of a hidden form. Load hides the window and reads the
 * saved settings into fields. Shown draws a first icon and starts the timer, whose every tick
 * calls UpdateUsage. UpdateUsage reads the total processor utility, caps it at 99 and picks one of
 * four usage bands. It then draws two digits on a 16x16 bitmap or a filled box or circle on a
 * 32x32 bitmap, turns the bitmap into an icon handle, hands it to the NotifyIcon and destroys the
 * handle. The public update methods change the drawing fields between ticks, and settings are
 * saved after the settings dialog closes and when the form closes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CPU_Indicator.Properties;

namespace CPU_Indicator
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Frees an icon handle; each handle that Bitmap.GetHicon creates must be released this
        /// way, or one handle leaks per tick.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "DestroyIcon", SetLastError = true)]
        public static extern bool DestroyIcon(IntPtr hIcon);   //to release an icon



        /// <summary>
        /// Configured on every read in GetProcessorData rather than here.
        /// </summary>
        PerformanceCounter cpuCounter = new PerformanceCounter();
         /// <summary>
         /// Shared drawing surface for Box and Circle modes; gTray draws into it and GetHicon
         /// converts it.
         /// </summary>
         static Bitmap bmpTray = new Bitmap(32, 32); 
        Graphics gTray = Graphics.FromImage(bmpTray);

        /// <summary>
        /// Separate, smaller surface used only by Text mode through gTray2.
        /// </summary>
        static Bitmap bitmapText = new Bitmap(16, 16); 
        Graphics gTray2= Graphics.FromImage(bitmapText);

        /// <summary>
        /// Created fresh for each Text-mode update and disposed at the end of that update.
        /// </summary>
        private Brush brushToUse;
       /// <summary>
       /// One-pixel pen that is recolored to the current band each shape update and used when
       /// BorderMatchesFill is set; BorderColor is three pixels wide.
       /// </summary>
       public  Pen NewBorderColor = new Pen(System.Drawing.Brushes.Black);
        public Pen BorderColor = new Pen(System.Drawing.Brushes.Black,3);
        public SolidBrush Low = new SolidBrush(Color.Green);
        public SolidBrush Medium = new SolidBrush(Color.Blue);
        public SolidBrush High = new SolidBrush(Color.Red);
        public SolidBrush VeryHigh = new SolidBrush(Color.Red);

        /// <summary>
        /// Expected values are "Text", "Box" or "Circle"; any other value makes UpdateUsage draw
        /// nothing and leaves the previous icon.
        /// </summary>
        public string Mode;
        /// <summary>
        /// Milliseconds, derived from the Frequency setting in seconds.
        /// </summary>
        public int TimerInterval;
        public bool CombineHtCores;
        /// <summary>
        /// Offset of the drawing inside the bitmap; values near or beyond the bitmap size push the
        /// shape or digits out of view.
        /// </summary>
        public int x1 = 0;
        public int y1 = 0;
        /// <summary>
        /// Set from IconSize on each shape update; an unrecognized size keeps the previous values,
        /// which start at 0.
        /// </summary>
        public int w1;
        public int h1;
        public string ShapeSize;
        public string TextTotal;
        public  string IconSize;
        public int IconFontSize;
        public float totalUsage = 00;
        public string DisplayFont;
        public Color FontColor;
        public bool BorderMatchesFill;
        public bool FontOverride;



        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hide is queued with BeginInvoke so it runs from the message loop after Load returns
        /// rather than inside it.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Hide the form initially
            this.BeginInvoke((MethodInvoker)(() => { this.Hide(); }));

            // Update tray icon
            NotifyIcon1.Text = "CPU Indicator";
            // Shown until the first UpdateUsage replaces it.
            NotifyIcon1.Icon = Resources.temp;
            NotifyIcon1.ContextMenuStrip = ContextMenuStrip1;
            // Must run before Shown starts the timer, because UpdateUsage and the timer read Mode,
            // IconSize, the colors and TimerInterval.
            loadUserSettings(); 
        }

        /// <summary>
        /// The timer stops before the graphics, pens and brushes are disposed, so no tick draws
        /// with disposed objects.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stop update timer
            TmrUpdateUsage.Stop();
            Properties.Settings.Default.Save();
            gTray.Dispose();
            bmpTray.Dispose();
            NewBorderColor.Dispose();
            BorderColor.Dispose();
            Low.Dispose();
            Medium.Dispose();
            High.Dispose();
            VeryHigh.Dispose();
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // Initialise cpu info
            Boolean success = InitailizeUsage();
            // If cpu usage information is successfully loaded, update initial usage, then start update timer.
            // Otherwise, close form.
            if (success == true)
            {
                // Drawing once here updates the icon immediately instead of after the first
                // interval.
                UpdateUsage();
                // A Frequency setting of 0 gives an interval of 0, which Timer.Interval rejects
                // with an exception.
                TmrUpdateUsage.Interval = TimerInterval;
                TmrUpdateUsage.Start();
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Takes milliseconds and applies them to the running timer; nothing is persisted here.
        /// </summary>
        public void TimerUpdate(Int32 val)
        {
            TimerInterval = val;
            TmrUpdateUsage.Interval = TimerInterval;
        }

        /// <summary>
        /// These color updates change the shared brushes and pen in place, so the next tick draws
        /// with them; persisting is left to the caller.
        /// </summary>
        public void LowColorUpdate(Color newcolor)
        {
            Low.Color= newcolor;
        }
        public void MediumColorUpdate(Color newcolor)
        {
            Medium.Color = newcolor;
        }

        public void HighColorUpdate(Color newcolor)
        {
            High.Color = newcolor;
        }

        public void BorderColorUpdate(Color newcolor)
        {
            BorderColor.Color = newcolor;
        }

        public void VeryHighColorUpdate(Color newcolor)
        {
            VeryHigh.Color = newcolor;
        }

        public void ModetUpdate(string newMode)
        {
            Mode = newMode;
        }

        public void SizeUpdate(string newSize)
        {
            IconSize = newSize;
        }

        public void BorderMatchesFillUpdate(bool newValue)
        {
            BorderMatchesFill= newValue;
        }

        public void FontUpdte(string newFont)
        {
            DisplayFont= newFont;
        }

        public void FontColorUpdate(Color newColor)
        {
            FontColor = newColor;
        }

        /// <summary>
        /// Takes effect on the next tick; there is no range check against the bitmap size.
        /// </summary>
        public void XPosUpdate( int newValue)
        {
            x1= newValue; 
        }
        public void YPosUpdate(int newValue)
        {
            y1= newValue;
        }

        private void TmrUpdateUsage_Tick(object sender, EventArgs e)
        {
            // Update cpu usage
            UpdateUsage();
        }

        /// <summary>
        /// Reports success unconditionally, so Shown starts the timer.
        /// </summary>
        private Boolean InitailizeUsage()
        {
            return true;
        }
        /// <summary>
        /// NextValue is a rate read, so the very first call returns 0 and later calls report usage
        /// since the previous call; this counter can also report above 100.
        /// </summary>
        public float GetProcessorData()
        {
            cpuCounter.CategoryName = "Processor Information"; // Category
            cpuCounter.CounterName = "% Processor Utility";  // counter
            cpuCounter.InstanceName = "_Total";  // take all 
            cpuCounter.ReadOnly = true; // read-only access
            return cpuCounter.NextValue();
        }

        private void UpdateUsage()
        {
            totalUsage = GetProcessorData();

            // Capping keeps the "00" format at two digits; for example, 104.2 becomes 99 and
            // prints "99".
            if (totalUsage >= 99)
            {
                totalUsage = 99;
            }
             
            switch (Mode)
            {
                case "Text":
                    // Formatting rounds while the bands below use the raw value: 25.6 prints "26"
                    // yet falls in the Low band.
                    TextTotal = totalUsage.ToString("00");
                    // An unrecognized size keeps the previous font size, which starts at 0.
                    switch (IconSize)
                    {
                        case "Small":
                            IconFontSize = 11;
                            break;
                        case "Medium":
                            IconFontSize = 13;
                            break;
                        case "Large":
                            IconFontSize = 15;
                            break;


                    }
                    Font drawFont = new Font(DisplayFont, IconFontSize, FontStyle.Regular, GraphicsUnit.Pixel);
                    // When set, the text takes its band color: [0, 26) Low, [26, 51) Medium, [51,
                    // 76) High and 76 or more VeryHigh; for example, 50.5 is Medium and 75.9 is
                    // High.
                    if (FontOverride)
                    {
                            if (totalUsage >= 0 & totalUsage < 26)
                            {
                                brushToUse = new SolidBrush(Low.Color);
                            }
                            if (totalUsage >= 26 & totalUsage < 51)
                            {
                                brushToUse = new SolidBrush(Medium.Color);
                            }
                            if (totalUsage >= 51 & totalUsage < 76)
                            {
                                brushToUse = new SolidBrush(High.Color);
                            }
                            if (totalUsage >= 76 )
                            {
                                brushToUse = new SolidBrush(VeryHigh.Color);
                            }
                    }
                    else
                    {
                        brushToUse = new SolidBrush(FontColor); 
                    }
                     

                    // Clearing to transparent removes the previous digits; single-bit rendering
                    // avoids partly transparent edge pixels on that transparent background.
                    gTray2.Clear(Color.Transparent);
                    gTray2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                    gTray2.DrawString(TextTotal, drawFont, brushToUse, x1,y1);

                    // A new unmanaged handle is created on every tick and destroyed right after
                    // the tray icon is assigned.
                    IntPtr hIcons2 = bitmapText.GetHicon();

                    if(hIcons2 != IntPtr.Zero) //if hicon is not null do the required operations
                    {
                        // Icon.FromHandle does not take ownership of the handle, so the icon must
                        // be assigned before DestroyIcon runs.
                        NotifyIcon1.Icon = Icon.FromHandle(hIcons2);
                        DestroyIcon(hIcons2);
                    }
                    drawFont.Dispose();
                    brushToUse.Dispose();

                    break;

                case "Box":

                    // Box and Circle share bmpTray, so the previous shape is cleared before
                    // drawing.
                    gTray.Clear(Color.Transparent);
                    // Sizes are square; at x1 = 0 a Large outline spans pixels 0 to 30 of the
                    // 32-pixel bitmap, since DrawRectangle covers width plus one.
                    switch (IconSize)
                    {
                        case "Small":
                            w1 = 10;
                            h1= 10;
                            break;
                        case "Medium":
                            w1 = 20;
                            h1 = 20;
                            break;
                        case "Large":
                            w1 = 30;
                            h1 = 30;
                            break;

                    }

                    // The same bands as the text colors; each test is independent, but the ranges
                    // do not overlap, so at most one fill is drawn.
                    if (totalUsage >= 0 & totalUsage < 26)
                    {
                        gTray.FillRectangle(this.Low, x1, y1, w1, h1);
                        NewBorderColor.Color = Low.Color;
                    }
                    if (totalUsage >=26 & totalUsage < 51)
                    {
                        gTray.FillRectangle(this.Medium, x1, y1, w1, h1);
                        NewBorderColor.Color = Medium.Color;
                    }
                    if (totalUsage >= 51 & totalUsage < 76)
                    {
                        gTray.FillRectangle(this.High, x1, y1, w1, h1);
                        NewBorderColor.Color = High.Color;
                    }
                    if (totalUsage >= 76 )
                    {
                        gTray.FillRectangle(this.VeryHigh, x1, y1, w1, h1);
                        NewBorderColor.Color = VeryHigh.Color;
                    }


                    // Matching uses the one-pixel pen recolored above; otherwise the three-pixel
                    // user border color is used.
                    if (BorderMatchesFill)
                    {
                        gTray.DrawRectangle(NewBorderColor, x1, y1, w1, h1);

                    }
                    else
                    {
                        gTray.DrawRectangle(BorderColor, x1, y1, w1, h1);

                    }
                    IntPtr hIcons1 = bmpTray.GetHicon(); //we need an hIcon from the Icon object

                    if (hIcons1 != IntPtr.Zero) //if hicon is not null do the required operations
                    {
                        NotifyIcon1.Icon = Icon.FromHandle(hIcons1);
                        DestroyIcon(hIcons1);
                    }
                   
                    break;

                // Same steps as Box, with ellipses inscribed in the same square.
                case "Circle":

                    gTray.Clear(Color.Transparent);
                    switch (IconSize)
                    {
                        case "Small":
                            w1 = 10;
                            h1 = 10;
                            break;
                        case "Medium":
                            w1 = 20;
                            h1 = 20;
                            break;
                        case "Large":
                            w1 = 30;
                            h1 = 30;
                            break;

                    }

                    if (totalUsage >= 0 & totalUsage < 26)
                    {
                        gTray.FillEllipse(this.Low, x1, y1, w1, h1);
                        NewBorderColor.Color = Low.Color;
                    }
                    if (totalUsage >= 26 & totalUsage < 51)
                    {
                        gTray.FillEllipse(this.Medium, x1, y1, w1, h1);
                        NewBorderColor.Color = Medium.Color;
                    }
                    if (totalUsage >= 51 & totalUsage < 76)
                    {
                        gTray.FillEllipse(this.High, x1, y1, w1, h1);
                        NewBorderColor.Color = High.Color;
                    }
                    if (totalUsage >= 76)
                    {
                        gTray.FillEllipse(this.VeryHigh, x1, y1, w1, h1);
                        NewBorderColor.Color = VeryHigh.Color;
                    }


                    if (BorderMatchesFill)
                    {
                        gTray.DrawEllipse(NewBorderColor, x1, y1, w1, h1);

                    }
                    else
                    {
                        gTray.DrawEllipse(BorderColor, x1, y1, w1, h1);

                    }
                    IntPtr hIcons = bmpTray.GetHicon(); //we need an hIcon from the Icon object

                    if(hIcons != IntPtr.Zero) //if hicon is not null do the required operations
                    {
                           NotifyIcon1.Icon = Icon.FromHandle(hIcons);
                        DestroyIcon(hIcons);
                    }
                    
                    break;
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing runs Form1_FormClosing, which stops the timer, saves settings and disposes
            // the drawing objects.
            this.Close();
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // The dialog receives this form and runs modally, so no UpdateUsage tick runs while it
            // is open.
            using (var form= new FormSettings(this))
            {
                form.ShowDialog();
            }

            // Saving here persists the dialog's changes without waiting for exit.
            Properties.Settings.Default.Save();
        }

        private void loadUserSettings()
        {

            Mode = (Properties.Settings.Default.Mode);
            // Frequency is in seconds; for example, 2 becomes 2000 ms.
            TimerInterval = (Properties.Settings.Default.Frequency * 1000);
            Low.Color = (Properties.Settings.Default.LowColor);
            Medium.Color = (Properties.Settings.Default.MediumColor);
            High.Color = (Properties.Settings.Default.HighColor);
            VeryHigh.Color = (Properties.Settings.Default.VeryHighColor);
            DisplayFont = (Properties.Settings.Default.Font);
            FontColor = (Properties.Settings.Default.FontColor);
            x1 = (Properties.Settings.Default.XPos);
            y1 = (Properties.Settings.Default.YPos);
            IconSize = (Properties.Settings.Default.Size);
            BorderColor.Color = (Properties.Settings.Default.BorderColor);
            BorderMatchesFill= (Properties.Settings.Default.BorderMatchesFill);
            FontOverride = (Properties.Settings.Default.FontColorOverride);
        }

        private void NotifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the tray icon opens Task Manager.
            Process.Start("taskmgr.exe");
        }
    }
}
