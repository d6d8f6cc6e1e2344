using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ColorUtil
{
    /// <summary>
    /// 全局鼠标钩子：任意位置按下鼠标键时触发MouseDown
    /// </summary>
    public class MouseHook
    {
        public const int WH_MOUSE_LL = 14;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_RBUTTONDOWN = 0x0204;
        public const int WM_MBUTTONDOWN = 0x0207;

        [StructLayout(LayoutKind.Sequential)]
        public struct MouseHookStruct
        {
            public Point pt;
            public int mouseData;
            public int flags;
            public int time;
            public IntPtr dwExtraInfo;
        }

        public event MouseEventHandler MouseDown;

        private IntPtr hMouseHook = IntPtr.Zero;
        // 保存委托，防止被垃圾回收
        private KeyboardHook.HookProc mouseHookProcedure;

        public bool IsStarted
        {
            get { return hMouseHook != IntPtr.Zero; }
        }

        /// <summary>
        /// 安装鼠标钩子
        /// </summary>
        public void Start()
        {
            if (IsStarted) return;
            mouseHookProcedure = new KeyboardHook.HookProc(MouseHookProc);
            hMouseHook = KeyboardHook.SetWindowsHookEx(WH_MOUSE_LL, mouseHookProcedure, Marshal.GetHINSTANCE(typeof(MouseHook).Module), 0);
        }

        /// <summary>
        /// 卸载鼠标钩子
        /// </summary>
        public void Stop()
        {
            if (!IsStarted) return;
            KeyboardHook.UnhookWindowsHookEx(hMouseHook);
            hMouseHook = IntPtr.Zero;
        }

        private IntPtr MouseHookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            MouseButtons button = MouseButtons.None;
            if ((int)wParam == WM_LBUTTONDOWN) button = MouseButtons.Left;
            else if ((int)wParam == WM_RBUTTONDOWN) button = MouseButtons.Right;
            else if ((int)wParam == WM_MBUTTONDOWN) button = MouseButtons.Middle;
            IntPtr hook = hMouseHook;
            if (nCode >= 0 && button != MouseButtons.None && MouseDown != null)
            {
                MouseHookStruct hookStruct = (MouseHookStruct)Marshal.PtrToStructure(lParam, typeof(MouseHookStruct));
                MouseDown(this, new MouseEventArgs(button, 1, hookStruct.pt.X, hookStruct.pt.Y, 0));
            }
            return KeyboardHook.CallNextHookEx(hook, nCode, wParam, lParam);
        }
    }
}
