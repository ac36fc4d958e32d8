/*
 * Provides a drop-down that lists named colors, each painted as a small swatch beside its name.
 * The constructor switches the control to owner drawing and hooks OnDrawItem, which casts every
 * item to ColorInfo, so items should be added through AddStandardColors or as ColorInfo objects.
 * The typed SelectedItem, SelectedText and SelectedValue properties read the current ColorInfo, or
 * select the first item whose name or color matches.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CPU_Indicator
{
    public class ColorPicker : ComboBox
    {
        public ColorPicker()
        {
            InitializeComponent();
            // DropDownList blocks free typing, so the selection is always one of the items;
            // OwnerDrawFixed gives every item the same height and leaves painting to the DrawItem
            // handler.
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
            // Handler to display nice looking colors
            DrawItem += this.OnDrawItem;
        }

        private void InitializeComponent()
        {
        }

        public void AddStandardColors()
        {
            // Clearing first keeps repeated calls from duplicating the thirteen entries.
            Items.Clear();
            Items.Add(new ColorInfo("Black", Color.Black));
            Items.Add(new ColorInfo("Blue", Color.Blue));
            Items.Add(new ColorInfo("DarkCyan", Color.DarkCyan));
            Items.Add(new ColorInfo("Cyan", Color.Cyan));
            Items.Add(new ColorInfo("Green", Color.Green));
            Items.Add(new ColorInfo("Lime", Color.Lime));
            Items.Add(new ColorInfo("Purple", Color.Purple));
            Items.Add(new ColorInfo("Orange", Color.Orange));
            Items.Add(new ColorInfo("Red", Color.Red));
            Items.Add(new ColorInfo("Fuchsia", Color.Fuchsia));
            Items.Add(new ColorInfo("Yellow", Color.Yellow));
            Items.Add(new ColorInfo("White", Color.White));
            Items.Add(new ColorInfo("Gray", Color.Gray));
        }

        protected void OnDrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when there is no item to paint, such as an empty selection, so nothing
            // is drawn then.
            if (e.Index >= 0)
            {
                // Get the bounding rectangle of the item (leave some space for the colored rectangle)
                Rectangle rectangle = default(Rectangle);
                rectangle.X = e.Bounds.X + 2;
                rectangle.Y = e.Bounds.Y + 2;
                rectangle.Width = 18;
                // The swatch is inset 2 pixels and is 18 wide; with a 16-pixel item height it is
                // 11 pixels tall.
                rectangle.Height = e.Bounds.Height - 5;
                // Draw the colored rectangle
                e.DrawBackground();
                // The SolidBrush and Font made for each item paint are disposed once it is drawn.
                using (SolidBrush fill = new SolidBrush(((ColorInfo)Items[e.Index]).Color))
                {
                    e.Graphics.FillRectangle(fill, rectangle);
                }
                e.Graphics.DrawRectangle(SystemPens.WindowText, rectangle);
                // Draw the text next to the rectangle
                Brush brush;
                Font font = new Font("Segoe UI", 12, FontStyle.Regular, GraphicsUnit.Pixel);
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                // Selected items sit on the highlight background painted by DrawBackground, so the
                // text switches to the matching highlight text color.
                if ((e.State & DrawItemState.Selected) != 0)
                {
                    brush = SystemBrushes.HighlightText;
                }
                else
                {
                    brush = SystemBrushes.WindowText;
                }

                // Text starts 2 pixels past the swatch and is centered vertically; with bounds at
                // X 0, a height of 20 and a font height of 16, it lands at X 22, Y 2.
                e.Graphics.DrawString(((ColorInfo)Items[e.Index]).Text, font, brush, e.Bounds.X + rectangle.X + rectangle.Width + 2, e.Bounds.Y + (e.Bounds.Height - font.Height) / 2);
                font.Dispose();
                // Draw a focus rectangle (the rounded dotted rectanlge), when the control has the focus
                if ((e.State & DrawItemState.NoFocusRect) == 0)
                {
                    e.DrawFocusRectangle();
                }
            }
        }

        public ColorInfo SelectedItem { get => (ColorInfo)base.SelectedItem; set => base.SelectedItem = value; }

        public string SelectedText
        {
            get
            {
                // With no selection the getter returns an empty string instead of reading a null
                // item.
                if (SelectedIndex >= 0)
                {
                    return this.SelectedItem.Text;
                }
                return string.Empty;
            }
            set
            {
                // Names are compared exactly and case-sensitively; the first match wins, and an
                // unknown name leaves the selection as it was.
                for (int i = 0; i < Items.Count; i++)
                {
                    if (((ColorInfo)Items[i]).Text == value)
                    {
                        this.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        public Color SelectedValue
        {
            get
            {
                if (SelectedIndex >= 0)
                {
                    return SelectedItem.Color;
                }
                // White is returned when nothing is selected.
                return Color.White;
            }
            set
            {
                // Color equality also compares the name and known-color state, so
                // Color.FromArgb(0, 0, 255) does not match the Blue entry; without a match the
                // selection is unchanged.
                for (int i = 0; i < Items.Count; i++)
                {
                    if (((ColorInfo)Items[i]).Color == value)
                    {
                        this.SelectedIndex = i;
                        break;
                    }
                }
            }

        }

        public class ColorInfo
        {
            public ColorInfo(string text, Color color)
            {
                this.Text = text;
                this.Color = color;
            }
            public string Text { get; set; }

            public Color Color { get; set; }
        }
    }
}
