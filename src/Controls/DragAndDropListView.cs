/*
 * Draws each row of an owner-drawn list view itself: a background fill, then the row's small image
 * when its key is in SmallImageList, then the text beside it, cut with an ellipsis when it runs
 * out of room.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Priritia.DesktopSearch.RenbeVio.Controls
{
    /// <summary>
    /// An owner-drawn list view: each row shows its small image and its text in the row's
    /// ForeColor, the selected row on BackgroundSelectionColor.
    /// </summary>
    public class DragAndDropListView : ListView
    {
        private bool m_AllowRowReorder;
        private Color m_BackgroundSelectionColor = SystemColors.Highlight;

        public bool AllowRowReorder
        {
            get { return m_AllowRowReorder; }
            set { m_AllowRowReorder = value; }
        }

        public Color BackgroundSelectionColor
        {
            get { return m_BackgroundSelectionColor; }
            set { m_BackgroundSelectionColor = value; Invalidate(); }
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            Rectangle v_Bounds = e.Bounds;
            // Selection is read from the item, not from the draw state, so a row counts as
            // selected only when its own Selected is true.
            using (Brush v_Background = new SolidBrush(e.Item.Selected ? m_BackgroundSelectionColor : BackColor))
            {
                e.Graphics.FillRectangle(v_Background, v_Bounds);
            }

            int v_TextLeft = v_Bounds.Left + 2;
            // With no matching image the text starts 2 pixels in; with a 16-pixel image it starts
            // at 2 + 16 + 4 = 22.
            if (SmallImageList != null && !string.IsNullOrEmpty(e.Item.ImageKey) && SmallImageList.Images.ContainsKey(e.Item.ImageKey))
            {
                Image v_Image = SmallImageList.Images[e.Item.ImageKey];
                e.Graphics.DrawImage(v_Image, v_TextLeft, v_Bounds.Top + (v_Bounds.Height - v_Image.Height) / 2, v_Image.Width, v_Image.Height);
                v_TextLeft += v_Image.Width + 4;
            }

            // The text area runs to the row's right edge, so a long caption ends in an ellipsis.
            Rectangle v_TextBounds = new Rectangle(v_TextLeft, v_Bounds.Top, v_Bounds.Right - v_TextLeft, v_Bounds.Height);
            TextRenderer.DrawText(e.Graphics, e.Item.Text, Font, v_TextBounds, e.Item.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
