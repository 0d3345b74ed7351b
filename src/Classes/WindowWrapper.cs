using System;
using System.Windows.Forms;

namespace Priritia.DesktopSearch.RenbeVio.Classes
{
    /// <summary>
    /// Wraps a window handle as the owner of a message box. A zero handle, which is what a
    /// process's MainWindowHandle gives where the platform does not track it, stands for the
    /// program's first open window.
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
            get
            {
                if (m_Handle == IntPtr.Zero && Application.OpenForms.Count > 0)
                {
                    return Application.OpenForms[0].Handle;
                }
                return m_Handle;
            }
        }
    }
}
