using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NUnit.Framework;

namespace ColorUtil.Tests
{
    /// <summary>
    /// 每个测试前清空配置文件和ConfigInfo，测试后卸载钩子、隐藏窗口(关闭Form1会退出进程)
    /// </summary>
    public class TestBase
    {
        public const BindingFlags ALL = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        public static readonly string configPath = typeof(ConfigAppSettings).Assembly.Location + ".config";
        protected Form1 form1;
        private static System.Collections.Generic.List<Timer> timers = new System.Collections.Generic.List<Timer>();

        [DllImport("User32.DLL")]
        public static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);
        [DllImport("User32.DLL")]
        public static extern void mouse_event(uint dwFlags, int dx, int dy, uint dwData, UIntPtr dwExtraInfo);

        [SetUp]
        public void resetConfig()
        {
            File.Delete(configPath);
            ConfigAppSettings.SetValue("isAutoCheckUpdate", "false");
            typeof(ConfigInfo).TypeInitializer.Invoke(null, null);
        }

        [TearDown]
        public void stopForm1()
        {
            timers.ForEach(t => t.Stop());
            if (form1 == null) return;
            get<KeyboardHook>(form1, "kh").UnHook();
            get<MouseHook>(form1, "mh").Stop();
            form1.tim.Stop();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Hide();
            form1 = null;
        }

        // 如Program.Main一样启动主窗口
        public static Form1 startForm1()
        {
            Form1 form = new Form1();
            form.Show();
            pump(100);
            return form;
        }

        public static T get<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, ALL).GetValue(obj);
        }

        public static object call(object obj, string name, params object[] args)
        {
            MethodInfo method = obj.GetType().GetMethods(ALL).First(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(obj, args);
        }

        public static string text(object obj, string name)
        {
            return get<Control>(obj, name).Text;
        }

        public static void pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            } while (DateTime.Now < end);
        }

        public static bool waitFor(Func<bool> condition, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition() && DateTime.Now < end) pump(50);
            return condition();
        }

        // 按下再依次松开按键，如用户按组合键
        public static void pressKeys(params Keys[] keys)
        {
            foreach (Keys k in keys) keybd_event((byte)k, 0, 0, UIntPtr.Zero);
            foreach (Keys k in keys.Reverse()) keybd_event((byte)k, 0, 2, UIntPtr.Zero);
        }

        // 模态对话框显示后对其执行操作
        public static void whenShown<T>(Action<T> action) where T : Form
        {
            Timer timer = new Timer();
            timers.Add(timer);
            timer.Interval = 50;
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (form == null) return;
                timer.Stop();
                action(form);
            };
            timer.Start();
        }
    }
}
