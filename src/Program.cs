using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ColorUtil
{
    static class Program
    {
        [DllImport("User32.DLL", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("User32.DLL", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        [DllImport("User32.DLL", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("User32.DLL", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main()
        {
            // 程序已在运行时，显示并激活已运行的窗口
            IntPtr hWnd = FindWindow(null, "颜色工具 - miveza - " + ConfigInfo.version);
            if (hWnd != IntPtr.Zero && SendMessage(hWnd, 0xEEEE, IntPtr.Zero, IntPtr.Zero) == new IntPtr(0xEEEE))
            {
                ShowWindow(hWnd, 9);    // SW_RESTORE
                SetForegroundWindow(hWnd);
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
