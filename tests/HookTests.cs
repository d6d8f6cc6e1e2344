using System;
using System.Windows.Forms;
using NUnit.Framework;

namespace ColorUtil.Tests
{
    [TestFixture]
    public class HookTests : TestBase
    {
        [Test]
        public void altShiftSStartsPickingAndTheMiddleButtonStopsIt()
        {
            form1 = startForm1();
            ConfigInfo.isNoPrompt = true;
            MouseHook mh = get<MouseHook>(form1, "mh");
            pressKeys(Keys.Menu, Keys.ShiftKey, Keys.S);
            Assert.IsTrue(mh.IsStarted);
            mouse_event(0x0002, 0, 0, 0, UIntPtr.Zero);    // 左键不停止拾取
            Assert.IsTrue(mh.IsStarted);
            mouse_event(0x0020, 0, 0, 0, UIntPtr.Zero);    // 中键
            Assert.IsFalse(mh.IsStarted);
        }

        [Test]
        public void altShiftAOpensTheCaptureUnlessTurnedOff()
        {
            form1 = startForm1();
            pressKeys(Keys.A);
            Assert.IsNull(get<Form>(form1, "frmCapture"));
            ConfigInfo.isScreenshotKey = false;
            pressKeys(Keys.Menu, Keys.ShiftKey, Keys.A);
            Assert.IsNull(get<Form>(form1, "frmCapture"));
            ConfigInfo.isScreenshotKey = true;
            pressKeys(Keys.Menu, Keys.ShiftKey, Keys.A);
            Form capture = get<Form>(form1, "frmCapture");
            Assert.IsTrue(capture.Visible);
            capture.Close();
        }

        [Test]
        public void altShiftDShowsTheHiddenWindow()
        {
            form1 = startForm1();
            form1.Hide();
            pressKeys(Keys.Menu, Keys.ShiftKey, Keys.D);
            Assert.IsTrue(form1.Visible);
        }
    }
}
