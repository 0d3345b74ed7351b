/*
 * Customises ToolStripSystemRenderer so the strip has no border and buttons get no default hover
 * or pressed background. A button or drop-down button is painted only when its Tag is an
 * sTagObject marked Selected: left and right cap images, a white fill between them and a one-pixel
 * gold line along the top.
 */
using System.Windows.Forms;
using System.Drawing;
using Priritia.DesktopSearch.RenbeVio.Classes;

namespace Priritia.DesktopSearch.RenbeVio.Controls
{
    /// <summary>
    /// I created this custom renderer to overide the default behavior of the toolstrip
    /// (so the toolstrip doesn't look like a toolstip)
    /// </summary>
    public class CustomToolStripRenderer : ToolStripSystemRenderer
    {
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            //Don't show border
        }
        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // Won't show button when the user is going over it (because of my tags)
            if (e.Item.Tag != null)
            {
                // Any non-null Tag is unboxed as sTagObject, so an item tagged with another type
                // throws here.
                sTagObject v_SelectedItem = (sTagObject)e.Item.Tag;
                if (v_SelectedItem.Selected)
                {
                    e.Graphics.DrawImage(BrandingResources.SelectedItemBackgroundLeft, new Point(0, 0));
                    e.Graphics.DrawImage(BrandingResources.SelectedItemBackgroundRight, new Point(e.Item.Width - 4, 0));
                    // For an item 50 wide, the right cap starts at x 46, the white fill covers x 3
                    // to 45 and the top line runs from x 3 to 47.
                    e.Graphics.FillRectangle(Brushes.White, new Rectangle(new Point(3, 0), new Size(e.Item.Width - 7, e.Item.Height)));
                    using (Pen v_Pen = new Pen(Color.FromArgb(255,204,0)))
                    {
                        e.Graphics.DrawLine(v_Pen,new Point(3, 0),new Point(e.Item.Width - 3, 0));
                    }
                }
            }
        }
        /// <summary>
        /// Drop-down buttons get the same selected painting and otherwise no background.
        /// </summary>
        protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
        {
            if (e.Item.Tag != null)
            {
                sTagObject v_SelectedItem = (sTagObject)e.Item.Tag;
                if (v_SelectedItem.Selected)
                {
                    e.Graphics.DrawImage(BrandingResources.SelectedItemBackgroundLeft, new Point(0, 0));
                    e.Graphics.DrawImage(BrandingResources.SelectedItemBackgroundRight, new Point(e.Item.Width - 4, 0));
                    e.Graphics.FillRectangle(Brushes.White, new Rectangle(new Point(3, 0), new Size(e.Item.Width - 7, e.Item.Height)));
                    using (Pen v_Pen = new Pen(Color.FromArgb(255, 204, 0)))
                    {
                        e.Graphics.DrawLine(v_Pen, new Point(3, 0), new Point(e.Item.Width - 3, 0));
                    }
                }
            }
        }
    }
}
