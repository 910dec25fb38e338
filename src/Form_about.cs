/*
 * Shows a fixed-size About dialog centred on the screen, with the title 截图 and
 * Application.ProductVersion. The 确定 button closes it, and so does Enter, because the button is
 * the AcceptButton.
 */
namespace KLscreenshots
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// About window: the program's title and version, closed with 确定.
    /// </summary>
    public class Form_about : Form
    {
        private Label titleLabel;
        private Label versionLabel;
        private Button okBtn;

        public Form_about()
        {
            InitializeComponent();
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.titleLabel = new Label();
            this.versionLabel = new Label();
            this.okBtn = new Button();
            this.SuspendLayout();
            // titleLabel
            this.titleLabel.Font = new Font(this.Font.FontFamily, 16F, FontStyle.Bold);
            this.titleLabel.Location = new Point(12, 15);
            this.titleLabel.Size = new Size(236, 30);
            this.titleLabel.Text = "截图";
            this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;
            // versionLabel
            this.versionLabel.Location = new Point(12, 55);
            this.versionLabel.Size = new Size(236, 20);
            this.versionLabel.Text = "版本: " + Application.ProductVersion;
            this.versionLabel.TextAlign = ContentAlignment.MiddleCenter;
            // okBtn
            this.okBtn.Location = new Point(92, 90);
            this.okBtn.Size = new Size(75, 25);
            this.okBtn.Text = "确定";
            this.okBtn.Click += new EventHandler(this.okBtn_Click);
            // Form_about
            this.Text = "关于";
            this.ClientSize = new Size(260, 130);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.AcceptButton = this.okBtn;
            this.Name = "Form_about";
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.okBtn);
            this.ResumeLayout(false);
        }
    }
}
