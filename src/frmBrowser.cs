/*
 * Lets the user type an address and loads it into the embedded WebBrowser. 保存为图片 then renders the
 * control into a bitmap of the same size. The file name chosen in the save dialog decides the
 * image format. Any error while writing is shown in a message box instead of being thrown.
 */
namespace KLscreenshots
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    /// <summary>
    /// Web page saved as an image: opens an address in a WebBrowser and saves what it shows as a
    /// jpg, bmp or gif. The title must stay 网页保存为图片: the main window finds it by it.
    /// </summary>
    public class frmBrowser : Form
    {
        private Label label1;
        private TextBox urlTextBox;
        private Button openBtn;
        private Button saveBtn;
        private WebBrowser webBrowser1;

        public frmBrowser()
        {
            InitializeComponent();
        }

        //打开网页
        private void openBtn_Click(object sender, EventArgs e)
        {
            string url = urlTextBox.Text.Trim();
            // The input is trimmed first, so an address made only of spaces is refused as well.
            if (url == "")
            {
                MessageBox.Show(this, "请输入网址!");
                return;
            }
            webBrowser1.Navigate(url);
        }

        //把浏览器显示的内容保存为图片
        private void saveBtn_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "请选择保存位置";
            saveFileDialog.Filter = "jpg|*.jpg|bmp|*.bmp|gif|*.gif";
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string filepath = saveFileDialog.FileName;
            ImageFormat imgformat;
            // The format comes from the text after the last dot, and the match is case-sensitive:
            // report.jpg gives jpg, but report.JPG falls to the refusal.
            switch (filepath.Substring(filepath.LastIndexOf(".") + 1))
            {
                case "jpg":
                    imgformat = ImageFormat.Jpeg;
                    break;
                case "bmp":
                    imgformat = ImageFormat.Bmp;
                    break;
                case "gif":
                    imgformat = ImageFormat.Gif;
                    break;
                default:
                    MessageBox.Show("只能存取为: jpg,bmp,gif 格式");
                    return;
            }
            // The bitmap is sized to the control, so the picture has the browser's on-screen width
            // and height whatever the length of the page.
            using (Bitmap page = new Bitmap(webBrowser1.Width, webBrowser1.Height))
            {
                webBrowser1.DrawToBitmap(page, new Rectangle(0, 0, page.Width, page.Height));
                try
                {
                    page.Save(filepath, imgformat);
                    MessageBox.Show(this, "图片已经成功保存!");
                }
                catch
                {
                    // Any exception from writing the file ends here as a message, so the handler
                    // itself never throws on a bad path.
                    MessageBox.Show(this, "保存失败!");
                }
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.urlTextBox = new TextBox();
            this.openBtn = new Button();
            this.saveBtn = new Button();
            this.webBrowser1 = new WebBrowser();
            this.SuspendLayout();
            // label1
            this.label1.Location = new Point(12, 15);
            this.label1.Size = new Size(40, 20);
            this.label1.Text = "网址:";
            // urlTextBox
            this.urlTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.urlTextBox.Location = new Point(55, 12);
            this.urlTextBox.Size = new Size(533, 20);
            // openBtn
            this.openBtn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.openBtn.Location = new Point(600, 10);
            this.openBtn.Size = new Size(75, 24);
            this.openBtn.Text = "打开";
            this.openBtn.Click += new EventHandler(this.openBtn_Click);
            // saveBtn
            this.saveBtn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.saveBtn.Location = new Point(685, 10);
            this.saveBtn.Size = new Size(100, 24);
            this.saveBtn.Text = "保存为图片";
            this.saveBtn.Click += new EventHandler(this.saveBtn_Click);
            // webBrowser1
            this.webBrowser1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.webBrowser1.Location = new Point(12, 44);
            this.webBrowser1.Size = new Size(773, 505);
            // frmBrowser
            this.Text = "网页保存为图片";
            this.ClientSize = new Size(800, 560);
            this.Name = "frmBrowser";
            this.AcceptButton = this.openBtn;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.urlTextBox);
            this.Controls.Add(this.openBtn);
            this.Controls.Add(this.saveBtn);
            this.Controls.Add(this.webBrowser1);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
