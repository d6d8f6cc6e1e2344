using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace ColorUtil.Tests
{
    [TestFixture]
    public class Form1Tests : TestBase
    {
        private void setText(string name, string value)
        {
            get<Control>(form1, name).Text = value;
        }

        [Test]
        public void startsWithTitleIconAndFirstColors()
        {
            form1 = startForm1();
            Assert.AreEqual("颜色工具 - miveza - " + ConfigInfo.version, form1.Text);
            Assert.IsNotNull(form1.Icon);
            Assert.AreEqual("ffffffff", text(form1, "currentColor"));
            Assert.AreEqual("000000ff", text(form1, "oldColor"));
            Assert.AreEqual("ffffffff", text(form1, "newColor"));
            // 再次启动程序时，已运行的窗口应答0xEEEE
            object[] args = { Message.Create(form1.Handle, 0xEEEE, IntPtr.Zero, IntPtr.Zero) };
            call(form1, "DefWndProc", args);
            Assert.AreEqual(new IntPtr(0xEEEE), ((Message)args[0]).Result);
        }

        [Test]
        public void editedFieldsApplyOnLeaveAndEnter()
        {
            form1 = startForm1();
            setText("currentR", "10");
            call(form1, "currentR_Leave", null, null);
            Assert.AreEqual("0affffff", text(form1, "currentColor"));
            setText("newColor", "11223344");
            call(form1, "newColor_Leave", null, null);
            Assert.AreEqual(new[] { "17", "34", "51", "68" }, new[] { "newR", "newG", "newB", "newA" }.Select(n => text(form1, n)).ToArray());
            setText("oldG", "");
            call(form1, "oldG_Leave", null, null);
            Assert.AreEqual("0", text(form1, "oldG"));
            setText("currentB", "5");
            call(form1, "currentB_KeyPress", null, new KeyPressEventArgs('\r'));
            Assert.AreEqual("0aff05ff", text(form1, "currentColor"));
            // 清空数值框后按Enter，保留原值
            setText("currentB", "");
            call(form1, "currentB_KeyPress", null, new KeyPressEventArgs('\r'));
            Assert.AreEqual("5", text(form1, "currentB"));
        }

        [Test]
        public void numberFieldsTakeDigitsAndHexFieldsHexDigits()
        {
            form1 = startForm1();
            Func<string, char, bool> refused = (handler, c) =>
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                call(form1, handler, null, e);
                return e.Handled;
            };
            Assert.IsTrue(refused("currentR_KeyPress", 'a'));
            Assert.IsFalse(refused("currentR_KeyPress", '7'));
            Assert.IsFalse(refused("oldA_KeyPress", '\b'));
            Assert.IsTrue(refused("newColor_KeyPress", 'g'));
            Assert.IsFalse(refused("newColor_KeyPress", 'F'));
        }

        [Test]
        public void doubleClickedPanelsAndExchangeMoveColors()
        {
            form1 = startForm1();
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0);
            call(form1, "pnlOldColor_MouseDoubleClick", null, click);
            Assert.AreEqual("000000ff", text(form1, "currentColor"));
            call(form1, "pnlCurrentColor_MouseDoubleClick", null, click);
            Assert.AreEqual("000000ff", text(form1, "newColor"));
            Assert.AreEqual("ffffffff", text(form1, "oldColor"));
            get<Button>(form1, "btnExchange").PerformClick();
            Assert.AreEqual("ffffffff", text(form1, "newColor"));
            Assert.AreEqual("000000ff", text(form1, "oldColor"));
            call(form1, "pnlNewColor_MouseDoubleClick", null, click);
            Assert.AreEqual("ffffffff", text(form1, "currentColor"));
        }

        [Test]
        public void alphaChannelOffAndOn()
        {
            form1 = startForm1();
            setText("currentColor", "11223344");
            call(form1, "currentColor_Leave", null, null);
            CheckBox checkBoxA = get<CheckBox>(form1, "checkBoxA");
            checkBoxA.Checked = false;
            Assert.AreEqual("112233", text(form1, "currentColor"));
            Assert.AreEqual("255", text(form1, "currentA"));
            Assert.IsFalse(get<TextBox>(form1, "currentA").Enabled);
            checkBoxA.Checked = true;
            Assert.AreEqual("112233ff", text(form1, "currentColor"));
            Assert.IsTrue(get<TextBox>(form1, "currentA").Enabled);
        }

        [Test]
        public void copyJoinsRgbaWithTheSeparator()
        {
            form1 = startForm1();
            setText("textBoxSpe", ";");
            get<Button>(form1, "btnCopy").PerformClick();
            Assert.AreEqual("255;255;255;255", Clipboard.GetText());
            get<CheckBox>(form1, "checkBoxA").Checked = false;
            get<Button>(form1, "btnCopy").PerformClick();
            Assert.AreEqual("255;255;255", Clipboard.GetText());
        }

        [Test]
        public void colorDialogAddsTheNewColor()
        {
            form1 = startForm1();
            Color chosen = Color.Empty;
            whenShown<Form>(dialog =>
            {
                // 在颜色对话框中点击一个基本颜色，再点击OK
                Control baseColors = dialog.Controls.Cast<Control>().First(c => c.GetType().Name == "BaseColorControl");
                Control small = baseColors.Controls.Cast<Control>().First(c => get<Color>(c, "internalcolor").R > 200 && get<Color>(c, "internalcolor").G < 100);
                chosen = get<Color>(small, "internalcolor");
                call(small, "OnClick", EventArgs.Empty);
                dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            get<Button>(form1, "btnNewColor").PerformClick();
            Assert.AreEqual(chosen.ToArgb(), get<Panel>(form1, "pnlNewColor").BackColor.ToArgb());
            Assert.AreEqual("ffffffff", text(form1, "oldColor"));
        }

        [Test]
        public void savedSettingsAreReadAtTheNextStart()
        {
            form1 = startForm1();
            setText("currentColor", "11223344");
            call(form1, "currentColor_Leave", null, null);
            setText("newColor", "aabbccdd");
            call(form1, "newColor_Leave", null, null);
            setText("textBoxSpe", "-");
            get<CheckBox>(form1, "checkBoxA").Checked = false;
            ConfigInfo.notifyIcon = 3;
            ConfigInfo.image = "png";
            ConfigInfo.isScreenKey = false;
            call(form1, "saveConfig");
            stopForm1();
            typeof(ConfigInfo).TypeInitializer.Invoke(null, null);

            form1 = startForm1();
            Assert.AreEqual("112233", text(form1, "currentColor"));
            Assert.AreEqual("aabbccdd", text(form1, "newColor"));
            Assert.AreEqual("000000ff", text(form1, "oldColor"));
            Assert.AreEqual("-", text(form1, "textBoxSpe"));
            Assert.IsFalse(get<CheckBox>(form1, "checkBoxA").Checked);
            Assert.AreEqual(3, ConfigInfo.notifyIcon);
            Assert.AreEqual("png", ConfigInfo.image);
            Assert.IsFalse(ConfigInfo.isScreenKey);
        }

        [Test]
        public void trayIconFollowsNotifyIconSetting()
        {
            ConfigAppSettings.SetValue("notifyIcon", "2");
            form1 = startForm1();
            NotifyIcon icon = get<NotifyIcon>(form1, "notifyIcon1");
            Assert.IsTrue(icon.Visible);
            // 关闭到托盘：关闭窗口只是隐藏
            form1.Close();
            pump(100);
            Assert.IsFalse(form1.Visible);
            Assert.IsFalse(form1.IsDisposed);
            // 关机或注销时不阻止关闭
            FormClosingEventArgs shutdown = new FormClosingEventArgs(CloseReason.WindowsShutDown, false);
            call(form1, "Form1_FormClosing", null, shutdown);
            Assert.IsFalse(shutdown.Cancel);
            // 最小化到托盘：点击最小化按钮时的WM_SYSCOMMAND(SC_MINIMIZE)
            form1.Show();
            ConfigInfo.notifyIcon = 1;
            call(form1, "DefWndProc", new object[] { Message.Create(form1.Handle, 0x0112, new IntPtr(0xF020), IntPtr.Zero) });
            Assert.IsFalse(form1.Visible);
            ConfigInfo.notifyIcon = 0;
            form1.updateNotifyIcon();
            Assert.IsFalse(icon.Visible);
        }
    }
}
