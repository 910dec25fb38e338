namespace KLscreenshots
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Mouse region capture. It covers the primary screen with a still of it; the rectangle dragged
    /// with the left button becomes CaptureScreenForm.image. Esc or the right button closes it and
    /// leaves the capture as it was. The title must stay 鼠标截屏: the main window finds it by it.
    /// </summary>
    public class MouseCaptureForm : Form
    {
        //打开窗口时的全屏图片
        private Bitmap screen;
        //鼠标按下的位置
        private Point start;
        //正在拖出的区域
        private Rectangle rect = Rectangle.Empty;
        private bool drawing = false;

        public MouseCaptureForm()
        {
            screen = CaptureScreenForm.windowFullScreen();
            InitializeComponent();
        }

        private void MouseCaptureForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                drawing = true;
                start = e.Location;
                rect = Rectangle.Empty;
            }
            else if (e.Button == MouseButtons.Right)
            {
                //右键取消截图
                this.Close();
            }
        }

        private void MouseCaptureForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (drawing)
            {
                rect = Rectangle.FromLTRB(Math.Min(start.X, e.X), Math.Min(start.Y, e.Y), Math.Max(start.X, e.X), Math.Max(start.Y, e.Y));
                this.Invalidate();
            }
        }

        private void MouseCaptureForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !drawing)
            {
                return;
            }
            MouseCaptureForm_MouseMove(sender, e);
            drawing = false;
            rect.Intersect(new Rectangle(Point.Empty, screen.Size));
            // A drag with no width or height changes nothing and keeps the window open.
            if (rect.Width == 0 || rect.Height == 0)
            {
                return;
            }
            //截取选中的区域作为当前图片
            CaptureScreenForm.image = screen.Clone(rect, screen.PixelFormat);
            if (CaptureScreenForm.closejpg == false)
            {
                // The main window is in the tray and cannot show it, so it is also put on the
                // clipboard, as the full-screen hotkey does.
                Clipboard.SetData(DataFormats.Bitmap, CaptureScreenForm.image);
            }
            // The main window's OnPaint puts the new image into picbox.
            Form main = Application.OpenForms["CaptureScreenForm"];
            if (main != null)
            {
                main.Invalidate();
            }
            this.Close();
        }

        private void MouseCaptureForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void MouseCaptureForm_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(screen, 0, 0, screen.Width, screen.Height);
            if (rect.Width > 0 && rect.Height > 0)
            {
                e.Graphics.DrawRectangle(Pens.Red, rect);
            }
        }

        private void MouseCaptureForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            screen.Dispose();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // MouseCaptureForm
            this.Text = "鼠标截屏";
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = Screen.PrimaryScreen.Bounds;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.DoubleBuffered = true;
            this.Cursor = Cursors.Cross;
            this.KeyPreview = true;
            this.Name = "MouseCaptureForm";
            this.MouseDown += new MouseEventHandler(this.MouseCaptureForm_MouseDown);
            this.MouseMove += new MouseEventHandler(this.MouseCaptureForm_MouseMove);
            this.MouseUp += new MouseEventHandler(this.MouseCaptureForm_MouseUp);
            this.KeyDown += new KeyEventHandler(this.MouseCaptureForm_KeyDown);
            this.Paint += new PaintEventHandler(this.MouseCaptureForm_Paint);
            this.FormClosed += new FormClosedEventHandler(this.MouseCaptureForm_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
