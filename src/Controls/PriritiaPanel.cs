using System.Drawing;
using System.Windows.Forms;

namespace Priritia.DesktopSearch.RenbeVio.Controls
{
    /// <summary>
    /// A panel that draws a border of its own colour and width.
    /// </summary>
    public class PriritiaPanel : Panel
    {
        private Color m_BorderColor = Color.Gray;
        private int m_BorderWidth = 1;
        private bool m_EnableTransparency;

        public Color BorderColor
        {
            get { return m_BorderColor; }
            set { m_BorderColor = value; Invalidate(); }
        }

        public int BorderWidth
        {
            get { return m_BorderWidth; }
            set { m_BorderWidth = value; Invalidate(); }
        }

        public bool EnableTransparency
        {
            get { return m_EnableTransparency; }
            set { m_EnableTransparency = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_BorderWidth > 0)
            {
                using (Pen v_Pen = new Pen(m_BorderColor, m_BorderWidth))
                {
                    // The pen is centred on the line, so it is drawn half its width inside.
                    float v_Offset = m_BorderWidth / 2f;
                    e.Graphics.DrawRectangle(v_Pen, v_Offset, v_Offset, Width - m_BorderWidth, Height - m_BorderWidth);
                }
            }
        }
    }
}
