using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Hotkeys
{
    /// <summary>
    /// A system-wide hotkey for a form's window. When it is pressed, Windows posts WM_HOTKEY
    /// (0x0312) to the form.
    /// </summary>
    public class GlobalHotkey
    {
        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

        private int modifier;
        private int key;
        private Form form;

        public GlobalHotkey(int modifier, Keys key, Form form)
        {
            this.modifier = modifier;
            this.key = (int)key;
            this.form = form;
        }

        public bool Register()
        {
            return RegisterHotKey(form.Handle, GetHashCode(), modifier, key);
        }
    }
}
