using System;
using System.Windows.Forms;

namespace Priritia.DesktopSearch.RenbeVio.Classes
{
    /// <summary>
    /// Wraps a window handle as the owner of a message box.
    /// </summary>
    public class WindowWrapper : IWin32Window
    {
        private IntPtr m_Handle;

        public WindowWrapper(IntPtr p_Handle)
        {
            m_Handle = p_Handle;
        }

        public IntPtr Handle
        {
            get { return m_Handle; }
        }
    }
}
