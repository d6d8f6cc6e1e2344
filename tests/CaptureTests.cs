using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace ColorUtil.Tests
{
    [TestFixture]
    public class CaptureTests : TestBase
    {
        // 在保存对话框中输入文件名并保存
        private static void saveAs(string fileName)
        {
            whenShown<Form>(dlg =>
            {
                dlg.Controls.OfType<ComboBox>().First(c => !c.Items.Contains(c.Text)).Text = fileName;
                dlg.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            });
        }

        private static void drag(Form capture, int x1, int y1, int x2, int y2)
        {
            call(capture, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
            call(capture, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x2, y2, 0));
            call(capture, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x2, y2, 0));
        }

        [Test]
        public void screenshotSelectsSavesAndUndoes()
        {
            Form block = new Form();
            block.FormBorderStyle = FormBorderStyle.None;
            block.StartPosition = FormStartPosition.Manual;
            block.Bounds = new Rectangle(20, 20, 150, 100);
            block.BackColor = Color.FromArgb(10, 120, 200);
            block.Show();
            form1 = startForm1();
            string png = Path.Combine(Path.GetTempPath(), "capture-test.png");
            string jpg = Path.Combine(Path.GetTempPath(), "capture-test.jpg");
            File.Delete(png);
            File.Delete(jpg);

            // 选区保存为png
            ConfigInfo.image = "png";
            get<Button>(form1, "btnScreenshot").PerformClick();
            Form capture = get<Form>(form1, "frmCapture");
            Assert.IsTrue(capture.Visible);
            Assert.AreEqual(Screen.PrimaryScreen.Bounds, capture.Bounds);
            drag(capture, 40, 30, 100, 70);
            saveAs(png);
            pressKeys(Keys.ControlKey, Keys.S);
            Assert.IsTrue(capture.IsDisposed);
            using (Bitmap saved = new Bitmap(png))
            {
                Assert.AreEqual(ImageFormat.Png.Guid, saved.RawFormat.Guid);
                Assert.AreEqual(new Size(60, 40), saved.Size);
                Assert.AreEqual(block.BackColor.ToArgb(), saved.GetPixel(30, 20).ToArgb());
            }

            // 撤销选区后保存整个屏幕为jpg
            ConfigInfo.image = "jpg";
            block.Close();
            pressKeys(Keys.Menu, Keys.ShiftKey, Keys.A);
            capture = get<Form>(form1, "frmCapture");
            drag(capture, 40, 30, 100, 70);
            pressKeys(Keys.ControlKey, Keys.Z);
            saveAs(jpg);
            pressKeys(Keys.ControlKey, Keys.S);
            using (Bitmap saved = new Bitmap(jpg))
            {
                Assert.AreEqual(ImageFormat.Jpeg.Guid, saved.RawFormat.Guid);
                Assert.AreEqual(Screen.PrimaryScreen.Bounds.Size, saved.Size);
            }

            // 截图窗口关闭后Ctrl+S、Ctrl+Z不做任何事
            bool dialogShown = false;
            whenShown<Form>(dlg => { dialogShown = true; dlg.Close(); });
            pressKeys(Keys.ControlKey, Keys.S);
            pressKeys(Keys.ControlKey, Keys.Z);
            pump(200);
            Assert.IsFalse(dialogShown);
        }
    }
}
