/*
 * Static GDI+ drawing helpers: measuring a string's drawn size, drawing the black insertion line
 * with inward-pointing arrowheads above or below a tree node during drag and drop, a small arrow
 * beside a target's bounds, and rounded rectangles. DrawRoundedRectangle builds both its outline
 * and its fill from RoundedRectangle, which turns a rectangle and a corner mask into a closed
 * GraphicsPath. No helper keeps state; each draws straight onto the Graphics passed in and
 * disposes the regions, paths, pens and brushes it creates.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Priritia.DesktopSearch.RenbeVio.Classes
{
    public class DrawingHelpers
    {
        /// <summary>
        /// Measures the tight bounds of the whole string by marking one character range covering
        /// all of it and asking GDI+ for the region that range occupies inside a 1000 by 1000
        /// layout box; if no region comes back, the 100 by 20 fallback is returned.
        /// </summary>
        public static SizeF MeasureText(Graphics p_Graphics, string p_String, Font p_Font)
        {
            StringFormat v_StringFormat = new StringFormat();
            RectangleF v_RectF = new RectangleF(0, 0, 1000, 1000);
            CharacterRange[] v_CharacterRange = new CharacterRange[] { new CharacterRange(0, p_String.Length) };
            Region[] v_Regions = new Region[1];
            SizeF v_Size = new SizeF(100,20);
            v_StringFormat.SetMeasurableCharacterRanges(v_CharacterRange);
            v_Regions = p_Graphics.MeasureCharacterRanges(p_String, p_Font, v_RectF, v_StringFormat);
            if (v_Regions.Length > 0)
            {
                // GetBounds needs the Graphics to turn the region into coordinates; only the first
                // region is read because a single range was set.
                v_RectF = v_Regions[0].GetBounds(p_Graphics);
                v_Size = v_RectF.Size;
            }
            foreach (Region v_Region in v_Regions)
            {
                v_Region.Dispose();
            }
            v_StringFormat.Dispose();
            return v_Size;
        }

        /// <summary>
        /// Draws the drop marker on the hovered node's top edge: a 2-pixel line from the node's
        /// left edge to 4 pixels short of the visible clip width, with a filled arrowhead at each
        /// end pointing inward. For a node with left 20 and top 40 in a 300-wide clip, the line
        /// runs from (20,40) to (296,40), the left arrowhead spans y 35 to 44 at x 20 with its tip
        /// at x 24, and the right tip is at x 292.
        /// </summary>
        public static void DrawTopLineWithArrows(Graphics p_Graphics, TreeNode p_NodeOver)
        {
           int v_LeftBound = p_NodeOver.Bounds.Left;
           int v_RightBound = (int) p_Graphics.VisibleClipBounds.Width - 4;
           Point[] v_LeftArrow = new Point[5] 
                { 
                   new Point(v_LeftBound, p_NodeOver.Bounds.Top - 4), 
                   new Point(v_LeftBound, p_NodeOver.Bounds.Top + 4), 
                   new Point(v_LeftBound + 4, p_NodeOver.Bounds.Y), 
                   new Point(v_LeftBound + 4, p_NodeOver.Bounds.Top - 1),
                   new Point(v_LeftBound, p_NodeOver.Bounds.Top - 5)
                };
            Point[] v_RightArrow = new Point[5] 
                { 
                   new Point(v_RightBound, p_NodeOver.Bounds.Top - 4), 
                   new Point(v_RightBound, p_NodeOver.Bounds.Top + 4), 
                   new Point(v_RightBound - 4, p_NodeOver.Bounds.Y), 
                   new Point(v_RightBound - 4, p_NodeOver.Bounds.Top - 1),
                   new Point(v_RightBound, p_NodeOver.Bounds.Top - 5)
                };
            // The arrowheads are filled before the line, so the line is painted over their bases.
            p_Graphics.FillPolygon(System.Drawing.Brushes.Black, v_LeftArrow);
            p_Graphics.FillPolygon(System.Drawing.Brushes.Black, v_RightArrow);

            using (Pen v_Pen = new Pen(Color.Black, 2))
            {
                p_Graphics.DrawLine(v_Pen, new Point(v_LeftBound, p_NodeOver.Bounds.Top), new Point(v_RightBound, p_NodeOver.Bounds.Top));
            }
       }

        /// <summary>
        /// Same marker as DrawTopLineWithArrows but on NodeOver's bottom edge; only the left end
        /// can shift, to ParentDragDrop's left edge, while the height always comes from NodeOver.
        /// </summary>
        public static void DrawBottomLineWithArrows(Graphics p_Graphics, TreeNode NodeOver, TreeNode ParentDragDrop)
        {
            int v_LeftBound;
            //if ParentDragDrop not null, we know that we want to insert a child
            if (ParentDragDrop != null)
                 v_LeftBound = ParentDragDrop.Bounds.Left;
            else
                v_LeftBound = NodeOver.Bounds.Left;
            int v_RightBound = (int)p_Graphics.VisibleClipBounds.Width - 4;
            Point[] v_LeftArrow = new Point[5] 
                { 
                   new Point(v_LeftBound, NodeOver.Bounds.Bottom - 4), 
                   new Point(v_LeftBound, NodeOver.Bounds.Bottom + 4), 
                   new Point(v_LeftBound + 4, NodeOver.Bounds.Bottom), 
                   new Point(v_LeftBound + 4, NodeOver.Bounds.Bottom - 1),
                   new Point(v_LeftBound, NodeOver.Bounds.Bottom - 5)
                };
            Point[] v_RightArrow = new Point[5] 
                { 
                   new Point(v_RightBound, NodeOver.Bounds.Bottom - 4), 
                   new Point(v_RightBound, NodeOver.Bounds.Bottom + 4), 
                   new Point(v_RightBound - 4, NodeOver.Bounds.Bottom), 
                   new Point(v_RightBound - 4, NodeOver.Bounds.Bottom - 1),
                   new Point(v_RightBound,NodeOver.Bounds.Bottom - 5)
                };
            p_Graphics.FillPolygon(System.Drawing.Brushes.Black, v_LeftArrow);
            p_Graphics.FillPolygon(System.Drawing.Brushes.Black, v_RightArrow);

            using (Pen v_Pen = new Pen(Color.Black, 2))
            {
                p_Graphics.DrawLine(v_Pen, new Point(v_LeftBound, NodeOver.Bounds.Bottom), new Point(v_RightBound, NodeOver.Bounds.Bottom));
            }
       }

        /// <summary>
        /// Draws one filled arrowhead 6 pixels right of the bounds, vertically centred on them, its
        /// tip 4 pixels further left pointing back at the bounds; with bounds (10,10,50,20) the
        /// base is at x 66 and the tip at x 62, y 20.
        /// </summary>
        public static void DrawAddToFolderArrow(Graphics p_Graphics, Rectangle p_Bounds)
        {

            int v_Right = p_Bounds.Right + 6;
            Point[] v_Arrow = new Point[5] 
                { 
                   new Point(v_Right, p_Bounds.Y + p_Bounds.Height/2 + 4), 
                   new Point(v_Right, p_Bounds.Y + p_Bounds.Height/2 + 4), 
                   new Point(v_Right - 4, p_Bounds.Y + p_Bounds.Height/2), 
                   new Point(v_Right - 4, p_Bounds.Y + p_Bounds.Height/2 - 1),
                   new Point(v_Right, p_Bounds.Y + p_Bounds.Height/2 - 5)
                };

            p_Graphics.FillPolygon(System.Drawing.Brushes.Black, v_Arrow);
        }
        /// <summary>
        /// Draws a box with corner radius 5 anchored at (1,1) in the current coordinate space: the
        /// outline uses the full width and height, then a second path starting one pixel further in
        /// and one pixel smaller is filled after it.
        /// </summary>
        public static void DrawRoundedRectangle(Graphics p_Graphics, Color p_BorderColor, Color p_FillColor, int p_Width, int p_Height)
        {
            Rectangle v_RectBorder = new Rectangle(1, 1, p_Width, p_Height);
            Rectangle v_RectFill = new Rectangle(2, 2, p_Width - 1, p_Height - 1);
            GraphicsPath v_Border = RoundedRectangle(v_RectBorder, 5, RectangleCorners.All);
            using (Pen v_Pen = new Pen(p_BorderColor, 1))
            {
                p_Graphics.DrawPath(v_Pen, v_Border);
            }
            v_Border.Dispose();
            v_Border = RoundedRectangle(v_RectFill, 5, RectangleCorners.All);

            //fill it
            SolidBrush v_Brush = new SolidBrush(p_FillColor);
            p_Graphics.FillPath(v_Brush, v_Border);
            v_Brush.Dispose();
            v_Border.Dispose();
        }
        /// <summary>
        /// Builds a closed path around r where each corner set in the mask is a quarter arc inside
        /// a 2*radius square at that corner and every other corner is a right angle through that
        /// square's outer corner. The twelve points are where the straight edges meet those
        /// squares, so arcs and right angles join the same connecting lines. For r = (1,1,100,40)
        /// and radius 5 the squares start at (1,1), (91,1), (1,31) and (91,31), and the top edge
        /// runs from (11,1) to (91,1).
        /// </summary>
        public static GraphicsPath RoundedRectangle(Rectangle r, int radius, RectangleCorners corners)
        {
            Rectangle TopLeft = new Rectangle(r.Left, r.Top, 2 * radius, 2 * radius);

            Rectangle TopRight = TopLeft;
            TopRight.X = r.Right - 2 * radius;

            Rectangle BottomLeft = TopLeft;
            BottomLeft.Y = r.Bottom - 2 * radius;

            Rectangle BottomRight = BottomLeft;
            BottomRight.X = r.Right - 2 * radius;

            Point[] points = new Point[12]  {
          new Point(TopLeft.Left, TopLeft.Bottom),
          TopLeft.Location,
          new Point(TopLeft.Right, TopLeft.Top),
          TopRight.Location,
          new Point(TopRight.Right, TopRight.Top),
          new Point(TopRight.Right, TopRight.Bottom),
          new Point(BottomRight.Right, BottomRight.Top),
          new Point(BottomRight.Right, BottomRight.Bottom),
          new Point(BottomRight.Left, BottomRight.Bottom),
          new Point(BottomLeft.Right, BottomLeft.Bottom),
          new Point(BottomLeft.Left, BottomLeft.Bottom),
          BottomLeft.Location};

            GraphicsPath path = new GraphicsPath();

            // Arc angles are degrees clockwise from the positive x axis, so the figure is traced
            // clockwise: top-left from 180, top-right from 270, bottom-right from 0 and
            // bottom-left from 90, each sweeping 90.
            path.StartFigure();
            // Top Left Corner
            if ((RectangleCorners.TopLeft & corners) == RectangleCorners.TopLeft)
                path.AddArc(TopLeft, 180, 90);
            else
                path.AddLines(new Point[] { points[0], points[1], points[2] });
            path.AddLine(points[2], points[3]);
            // Top Right Corner
            if ((RectangleCorners.TopRight & corners) == RectangleCorners.TopRight)
                path.AddArc(TopRight, 270, 90);
            else
                path.AddLines(new Point[] { points[3], points[4], points[5] });
            path.AddLine(points[5], points[6]);
            // Bottom Right Corner
            if ((RectangleCorners.BottomRight & corners) == RectangleCorners.BottomRight)
                path.AddArc(BottomRight, 0, 90);
            else
                path.AddLines(new Point[] { points[6], points[7], points[8] });
            path.AddLine(points[8], points[9]);
            // Bottom Left Corner
            if ((RectangleCorners.BottomLeft & corners) == RectangleCorners.BottomLeft)
                path.AddArc(BottomLeft, 90, 90);
            else
                path.AddLines(new Point[] { points[9], points[10], points[11] });
            path.AddLine(points[11], points[0]);
            path.CloseFigure();

            return path;
        } 
    }
}
