using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ColorUtil
{
    /// <summary>
    /// 全局键盘钩子：任意程序中按下按键时触发OnKeyDownEvent
    /// </summary>
    public class KeyboardHook
    {
        public const int WH_KEYBOARD_LL = 13;
        public const int WM_KEYDOWN = 0x0100;
        public const int WM_SYSKEYDOWN = 0x0104;
        public const int VK_SHIFT = 0x10;
        public const int VK_CONTROL = 0x11;
        public const int VK_MENU = 0x12;

        public delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        [StructLayout(LayoutKind.Sequential)]
        public struct KeyboardHookStruct
        {
            public int vkCode;
            public int scanCode;
            public int flags;
            public int time;
            public IntPtr dwExtraInfo;
        }

        [DllImport("User32.DLL", EntryPoint = "SetWindowsHookEx")]
        public static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hInstance, int threadId);
        [DllImport("User32.DLL", EntryPoint = "UnhookWindowsHookEx")]
        public static extern bool UnhookWindowsHookEx(IntPtr idHook);
        [DllImport("User32.DLL", EntryPoint = "CallNextHookEx")]
        public static extern IntPtr CallNextHookEx(IntPtr idHook, int nCode, IntPtr wParam, IntPtr lParam);
        [DllImport("User32.DLL", EntryPoint = "GetAsyncKeyState")]
        public static extern short GetAsyncKeyState(int vKey);

        public event KeyEventHandler OnKeyDownEvent;

        private IntPtr hKeyboardHook = IntPtr.Zero;
        // 保存委托，防止被垃圾回收
        private HookProc keyboardHookProcedure;

        /// <summary>
        /// 安装键盘钩子
        /// </summary>
        public void SetHook()
        {
            if (hKeyboardHook != IntPtr.Zero) return;
            keyboardHookProcedure = new HookProc(KeyboardHookProc);
            hKeyboardHook = SetWindowsHookEx(WH_KEYBOARD_LL, keyboardHookProcedure, Marshal.GetHINSTANCE(typeof(KeyboardHook).Module), 0);
        }

        /// <summary>
        /// 卸载键盘钩子
        /// </summary>
        public void UnHook()
        {
            if (hKeyboardHook == IntPtr.Zero) return;
            UnhookWindowsHookEx(hKeyboardHook);
            hKeyboardHook = IntPtr.Zero;
        }

        private IntPtr KeyboardHookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode >= 0 && OnKeyDownEvent != null && ((int)wParam == WM_KEYDOWN || (int)wParam == WM_SYSKEYDOWN))
            {
                KeyboardHookStruct hookStruct = (KeyboardHookStruct)Marshal.PtrToStructure(lParam, typeof(KeyboardHookStruct));
                // 按下时同时按住的Shift、Alt、Control键
                Keys keyData = (Keys)hookStruct.vkCode;
                if (GetAsyncKeyState(VK_SHIFT) < 0) keyData |= Keys.Shift;
                if (GetAsyncKeyState(VK_CONTROL) < 0) keyData |= Keys.Control;
                if (GetAsyncKeyState(VK_MENU) < 0) keyData |= Keys.Alt;
                OnKeyDownEvent(this, new KeyEventArgs(keyData));
            }
            return CallNextHookEx(hKeyboardHook, nCode, wParam, lParam);
        }
    }
}
