// Stand-in for _SCREEN_CAPTURE.FrmCapture, the screenshot component that ColorUtil bundled
// and that is not here. It holds only what the program calls (the constructor, undo(), save()
// and oldFilterIndex) and does that work: a picture of the whole screen shown full-screen,
// a region selected by dragging the mouse, saved as bmp, jpg, png or gif; Esc closes it.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace _SCREEN_CAPTURE
{
    public class FrmCapture : Form
    {
        // 保存对话框的文件类型: 1 bmp  2 jpg  3 png  4 gif
        public static int oldFilterIndex = 2;
        private static readonly ImageFormat[] imageFormats = { ImageFormat.Bmp, ImageFormat.Jpeg, ImageFormat.Png, ImageFormat.Gif };

        private Bitmap screenImage;
        private Point startPoint;
        private bool isSelecting = false;
        private Rectangle selection = Rectangle.Empty;

        public FrmCapture(bool isCaptureCursor)
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            screenImage = new Bitmap(bounds.Width, bounds.Height);
            using (Graphics g = Graphics.FromImage(screenImage))
            {
                g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                if (isCaptureCursor)
                {
                    Point p = Cursor.Position;
                    Cursors.Default.Draw(g, new Rectangle(p.X - bounds.X, p.Y - bounds.Y, Cursors.Default.Size.Width, Cursors.Default.Size.Height));
                }
            }
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = bounds;
            this.TopMost = true;
            this.ShowInTaskbar = false;
            this.DoubleBuffered = true;
            this.Cursor = Cursors.Cross;
            this.Text = "屏幕截图";
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImage(screenImage, 0, 0, screenImage.Width, screenImage.Height);
            if (hasSelection()) e.Graphics.DrawRectangle(Pens.Red, selection.X, selection.Y, selection.Width - 1, selection.Height - 1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            isSelecting = true;
            startPoint = e.Location;
            selection = Rectangle.Empty;
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!isSelecting) return;
            Rectangle r = Rectangle.FromLTRB(Math.Min(startPoint.X, e.X), Math.Min(startPoint.Y, e.Y), Math.Max(startPoint.X, e.X), Math.Max(startPoint.Y, e.Y));
            selection = Rectangle.Intersect(r, new Rectangle(Point.Empty, screenImage.Size));
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            isSelecting = false;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private bool hasSelection()
        {
            return selection.Width > 0 && selection.Height > 0;
        }

        /// <summary>
        /// 撤销选区
        /// </summary>
        public void undo()
        {
            if (IsDisposed) return;
            selection = Rectangle.Empty;
            Invalidate();
        }

        /// <summary>
        /// 保存选区(没有选区时保存整个屏幕)，然后关闭截图窗口
        /// </summary>
        public void save()
        {
            if (IsDisposed) return;
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "BMP(*.bmp)|*.bmp|JPG(*.jpg)|*.jpg|PNG(*.png)|*.png|GIF(*.gif)|*.gif";
            dlg.FilterIndex = oldFilterIndex;
            dlg.FileName = "截图" + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (dlg.ShowDialog(this) != DialogResult.OK) return;
            oldFilterIndex = dlg.FilterIndex;
            Rectangle region = hasSelection() ? selection : new Rectangle(Point.Empty, screenImage.Size);
            using (Bitmap bmp = screenImage.Clone(region, screenImage.PixelFormat))
            {
                bmp.Save(dlg.FileName, imageFormats[oldFilterIndex - 1]);
            }
            Close();
        }
    }
}
