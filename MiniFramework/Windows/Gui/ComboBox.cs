/*
 * Draws its own list rows: separator entries appear as a thin horizontal line, and other entries
 * as an optional image followed by their text. The measure handler sizes each row, the draw
 * handler paints it with a cached text brush, and the selection handler moves the selection off
 * separators. The brush is replaced whenever the requested fore color differs, and it is released
 * in Dispose.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MiniFramework.Windows.Gui
{
    public class ComboBox : System.Windows.Forms.ComboBox
    {
        private SolidBrush textBrush;

        public ComboBox()
        {
            // Variable owner draw makes the control raise MeasureItem for each item, so rows can
            // differ in height, and DrawItem to paint them.
            DrawMode = DrawMode.OwnerDrawVariable;
            // A drop-down list accepts no typed text, so only listed items can be chosen.
            DropDownStyle = ComboBoxStyle.DropDownList;
            textBrush = new SolidBrush(ForeColor);

            DrawItem += HandlesDrawItem;
            MeasureItem += HandlesMeasureItem;
            SelectedIndexChanged += HandlesSelectedIndexChanged;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                textBrush.Dispose();
            }

            base.Dispose(disposing);
        }

        private void HandlesDrawItem(object sender, DrawItemEventArgs e)
        {
            // Out-of-range indexes, such as -1, paint nothing.
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                return;
            }

            object item = Items[e.Index];
            ComboBoxItem cbItem = item as ComboBoxItem;

            // Vertical midpoint of the row; for example, top 20 and bottom 36 give 28. It places
            // the separator line and anchors the centered text.
            int y = (e.Bounds.Bottom + e.Bounds.Top) / 2;

            if (cbItem != null && cbItem.IsSeparator)
            {
                // Separators skip the background and the focus rectangle, and the line is inset 2
                // pixels on each side.
                e.Graphics.DrawLine(SystemPens.ControlText, e.Bounds.Left + 2, y, e.Bounds.Right - 2, y);
            }
            else
            {
                int x = 0;

                e.DrawBackground();

                if (cbItem != null && cbItem.Image != null)
                {
                    // Text starts 3 pixels after the image, so a 16-pixel-wide image puts the text
                    // at Left + 19.
                    x = cbItem.Image.Width + 3;
                    e.Graphics.DrawImage(cbItem.Image, e.Bounds.Left, e.Bounds.Top, cbItem.Image.Width, cbItem.Image.Height);
                }

                // The brush is rebuilt only when the color changes, for example between
                // highlighted and normal rows.
                if (e.ForeColor != textBrush.Color)
                {
                    textBrush.Dispose();
                    textBrush = new SolidBrush(e.ForeColor);
                }

                using (StringFormat format = new StringFormat()
                {
                    Alignment = StringAlignment.Near,
                    LineAlignment = StringAlignment.Center
                })
                {
                    e.Graphics.DrawString(item.ToString(), e.Font, textBrush, e.Bounds.Left + x, y, format);
                }
                e.DrawFocusRectangle();
            }
        }

        private void HandlesMeasureItem(object sender, MeasureItemEventArgs e)
        {
            object item = Items[e.Index];
            ComboBoxItem cbItem = item as ComboBoxItem;

            if (cbItem != null && cbItem.IsSeparator)
            {
                // A 3-pixel row leaves room for the line drawn at its midpoint.
                e.ItemHeight = 3;
            }
            else
            {
                int x = 0;
                int y = 0;

                if (cbItem != null && cbItem.Image != null)
                {
                    x = cbItem.Image.Width + 3;
                    y = cbItem.Image.Height;
                }

                // Measured with the control's Font; ToSize truncates to whole pixels.
                Size size = e.Graphics.MeasureString(item.ToString(), Font).ToSize();

                x += size.Width;

                // Row height is the taller of the image and the text, so a 16-high image with
                // 13-high text gives 16.
                if (size.Height > y)
                {
                    y = size.Height;
                }

                e.ItemWidth = x;
                e.ItemHeight = y;
            }
        }

        private void HandlesSelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedIndex < 0)
            {
                return;
            }

            ComboBoxItem cbItem = Items[SelectedIndex] as ComboBoxItem;

            if (cbItem != null && cbItem.IsSeparator)
            {
                // A chosen divider moves up to the previous entry, or down when only dividers
                // stand above it; a lone divider stays selected.
                if (Items.Cast<object>().Take(SelectedIndex).Any(x => !(x is ComboBoxItem item && item.IsSeparator)))
                {
                    // Setting SelectedIndex raises this event again, so consecutive dividers are
                    // skipped one by one. With [A, divider, divider], choosing index 2 moves to 1
                    // and then to 0.
                    SelectedIndex -= 1;
                }
                else if (SelectedIndex < Items.Count - 1)
                {
                    SelectedIndex += 1;
                }
            }
        }
    }
}
