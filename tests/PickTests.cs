using System;
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;

namespace ColorUtil.Tests
{
    [TestFixture]
    public class PickTests : TestBase
    {
        private Form redWindow;

        // 鼠标下放一个已知颜色的窗口
        [SetUp]
        public void showRedWindowUnderTheMouse()
        {
            redWindow = new Form();
            redWindow.FormBorderStyle = FormBorderStyle.None;
            redWindow.StartPosition = FormStartPosition.Manual;
            redWindow.Bounds = new Rectangle(800, 0, 200, 150);
            redWindow.BackColor = Color.FromArgb(200, 30, 40);
            redWindow.Show();
            Cursor.Position = new Point(900, 75);
            pump(200);
        }

        [TearDown]
        public void closeRedWindow()
        {
            redWindow.Close();
        }

        private Color newColor()
        {
            return get<Panel>(form1, "pnlNewColor").BackColor;
        }

        [Test]
        public void pickingMakesThePixelUnderTheMouseTheNewColor()
        {
            form1 = startForm1();
            ConfigInfo.isNoPrompt = true;
            get<TextBox>(form1, "newColor").Text = "11223344";
            call(form1, "newColor_Leave", null, null);
            Button btnScreen = get<Button>(form1, "btnScreen");
            btnScreen.PerformClick();
            Assert.IsTrue(waitFor(() => newColor().ToArgb() == redWindow.BackColor.ToArgb(), 5000));
            Assert.AreEqual("11223344", text(form1, "oldColor"));
            Assert.IsTrue(get<Form>(form1, "pickupColorForm").Visible);
            btnScreen.PerformClick();
            Assert.IsFalse(get<MouseHook>(form1, "mh").IsStarted);
            // 第二个显示器上的点
            redWindow.Bounds = new Rectangle(1100, 0, 200, 150);
            Cursor.Position = new Point(1200, 75);
            pump(200);
            btnScreen.PerformClick();
            Assert.IsTrue(waitFor(() => newColor().ToArgb() == redWindow.BackColor.ToArgb(), 5000));
        }

        [Test]
        public void inFloatingWindowModeTheNewColorIsSetWhenPickingStops()
        {
            form1 = startForm1();
            ConfigInfo.isNoPrompt = true;
            ConfigInfo.viewColorModeIndex = 1;
            Button btnScreen = get<Button>(form1, "btnScreen");
            btnScreen.PerformClick();
            PickupColorForm pickupColorForm = get<PickupColorForm>(form1, "pickupColorForm");
            Assert.IsTrue(waitFor(() => pickupColorForm.getBackColor().ToArgb() == redWindow.BackColor.ToArgb(), 5000));
            Assert.AreEqual(Color.White.ToArgb(), newColor().ToArgb());
            btnScreen.PerformClick();
            Assert.AreEqual(redWindow.BackColor.ToArgb(), newColor().ToArgb());
        }

        [Test]
        public void thePromptCancelsOrIsTurnedOff()
        {
            form1 = startForm1();
            MouseHook mh = get<MouseHook>(form1, "mh");
            Button btnScreen = get<Button>(form1, "btnScreen");
            whenShown<GetScreenColorDlg>(dlg => get<Button>(dlg, "btnCancel").PerformClick());
            btnScreen.PerformClick();
            Assert.IsFalse(mh.IsStarted);

            whenShown<GetScreenColorDlg>(dlg =>
            {
                get<CheckBox>(dlg, "checkBoxNoPrompt").Checked = true;
                get<Button>(dlg, "btnOK").PerformClick();
            });
            btnScreen.PerformClick();
            Assert.IsTrue(mh.IsStarted);
            btnScreen.PerformClick();

            bool prompted = false;
            whenShown<GetScreenColorDlg>(dlg => { prompted = true; dlg.Close(); });
            btnScreen.PerformClick();
            Assert.IsTrue(mh.IsStarted);
            Assert.IsFalse(prompted);
        }
    }
}
