/*
 * Polls the screen every 100 ms on a timer that starts during construction. Each tick copies the
 * single pixel under the pointer and shows it as a colour swatch, as decimal RGB and as hex text.
 * The hold flag is flipped by keys, which the form catches through KeyPreview. While it is set,
 * each tick returns early, so the last reading stays on screen.
 */
namespace KLscreenshots
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Desktop colour picker: shows the colour of the screen pixel under the mouse pointer. A key
    /// pressed in the window holds the reading, and again lets it follow the pointer. The title
    /// must stay 桌面颜色选取器: the main window finds it by it.
    /// </summary>
    public class GUI : Form
    {
        private IContainer components;
        private Timer timer1;
        private Panel colorPanel;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox rgbTextBox;
        private TextBox hexTextBox;
        //为true时不再跟随鼠标
        private bool hold = false;

        public GUI()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //读取鼠标所在点的颜色
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (hold)
            {
                return;
            }
            Color color;
            // A 1×1 bitmap receives only the pixel at Cursor.Position, and both the bitmap and the
            // Graphics are disposed on every tick.
            using (Bitmap pixel = new Bitmap(1, 1))
            {
                using (Graphics g = Graphics.FromImage(pixel))
                {
                    g.CopyFromScreen(Cursor.Position, Point.Empty, new Size(1, 1));
                }
                color = pixel.GetPixel(0, 0);
            }
            colorPanel.BackColor = color;
            rgbTextBox.Text = color.R + ", " + color.G + ", " + color.B;
            // X2 pads each channel to two upper-case hex digits, so 0, 128, 255 becomes #0080FF.
            hexTextBox.Text = "#" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }

        private void GUI_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl is left for copying the values, so Ctrl+C does not release the reading.
            if (!e.Control)
            {
                // Any other key toggles the flag, so the first press holds the reading and the
                // next press lets it follow the pointer again.
                hold = !hold;
            }
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.timer1 = new Timer(this.components);
            this.colorPanel = new Panel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.rgbTextBox = new TextBox();
            this.hexTextBox = new TextBox();
            this.SuspendLayout();
            // timer1
            this.timer1.Interval = 100;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // colorPanel
            this.colorPanel.BorderStyle = BorderStyle.FixedSingle;
            this.colorPanel.Location = new Point(12, 12);
            this.colorPanel.Size = new Size(60, 60);
            // label1
            this.label1.Location = new Point(84, 15);
            this.label1.Size = new Size(50, 20);
            this.label1.Text = "RGB:";
            // rgbTextBox
            this.rgbTextBox.Location = new Point(134, 12);
            this.rgbTextBox.ReadOnly = true;
            this.rgbTextBox.Size = new Size(100, 20);
            // label2
            this.label2.Location = new Point(84, 47);
            this.label2.Size = new Size(50, 20);
            this.label2.Text = "十六进制:";
            // hexTextBox
            this.hexTextBox.Location = new Point(134, 44);
            this.hexTextBox.ReadOnly = true;
            this.hexTextBox.Size = new Size(100, 20);
            // label3
            this.label3.Location = new Point(12, 80);
            this.label3.Size = new Size(230, 20);
            this.label3.Text = "按任意键锁定颜色,再按一次继续取色";
            // GUI
            this.Text = "桌面颜色选取器";
            this.ClientSize = new Size(250, 105);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.TopMost = true;
            this.KeyPreview = true;
            this.Name = "GUI";
            this.Controls.Add(this.colorPanel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rgbTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.hexTextBox);
            this.Controls.Add(this.label3);
            this.KeyDown += new KeyEventHandler(this.GUI_KeyDown);
            this.timer1.Start();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
