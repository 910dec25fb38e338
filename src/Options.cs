/*
 * Builds nine labelled drop-down rows from the current SnapLibrary.Set.set values, one row per
 * hotkey, each offering F1 to F12 and A to Z. Saving copies each box's text back into that shared
 * settings object and calls XmlSerialize before closing. Cancelling closes without touching the
 * settings. No hotkey is registered again here, so a changed key only applies once the program
 * next reads the settings.
 */
namespace KLscreenshots
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Options: the nine hotkeys, each Ctrl + a key. 保存 writes them to the settings file; they
    /// are registered at the next start. The title must stay 选项: the main window finds it by it.
    /// </summary>
    public class Options : Form
    {
        private ComboBox fullComboBox;
        private ComboBox accurateComboBox;
        private ComboBox clearComboBox;
        private ComboBox quitComboBox;
        private ComboBox desktopComboBox;
        private ComboBox maximizationComboBox;
        private ComboBox minimizeComboBox;
        private ComboBox saveComboBox;
        private ComboBox webscreenshotsComboBox;
        private Button saveBtn;
        private Button cancelBtn;

        public Options()
        {
            InitializeComponent();
        }

        //保存设置
        private void saveBtn_Click(object sender, EventArgs e)
        {
            SnapLibrary.Set.set.Full = fullComboBox.Text;
            SnapLibrary.Set.set.Accurate = accurateComboBox.Text;
            SnapLibrary.Set.set.Clear = clearComboBox.Text;
            SnapLibrary.Set.set.Quit = quitComboBox.Text;
            SnapLibrary.Set.set.Desktop = desktopComboBox.Text;
            SnapLibrary.Set.set.Maximization = maximizationComboBox.Text;
            SnapLibrary.Set.set.Minimize = minimizeComboBox.Text;
            SnapLibrary.Set.set.Save = saveComboBox.Text;
            SnapLibrary.Set.set.Webscreenshots = webscreenshotsComboBox.Text;
            SnapLibrary.Set.XmlSerialize();
            MessageBox.Show(this, "设置已保存,下次启动程序时生效。");
            this.Close();
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // One row: what the hotkey does, "Ctrl +" and a list of F1 to F12 and A to Z holding key.
        private ComboBox AddKeyRow(int row, string text, string key)
        {
            Label label = new Label();
            // Rows are 30 pixels apart: row 8, the last, puts its label at y 255 and its box at y
            // 252, above the buttons at y 290.
            label.Location = new Point(12, 15 + row * 30);
            label.Size = new Size(130, 20);
            label.Text = text + ":  Ctrl +";
            ComboBox box = new ComboBox();
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.Location = new Point(145, 12 + row * 30);
            box.Size = new Size(80, 20);
            // Keys.F1 to Keys.F12 and Keys.A to Keys.Z are consecutive enum values, so
            // incrementing walks each range. The items are stored as the enum names, such as F10
            // or Q.
            for (Keys k = Keys.F1; k <= Keys.F12; k++)
            {
                box.Items.Add(k.ToString());
            }
            for (Keys k = Keys.A; k <= Keys.Z; k++)
            {
                box.Items.Add(k.ToString());
            }
            // The selection is matched against these names, so a stored key string must be spelled
            // the same way to show up as selected.
            box.SelectedItem = key;
            this.Controls.Add(label);
            this.Controls.Add(box);
            return box;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.fullComboBox = AddKeyRow(0, "全屏截图", SnapLibrary.Set.set.Full);
            this.accurateComboBox = AddKeyRow(1, "鼠标截图", SnapLibrary.Set.set.Accurate);
            this.clearComboBox = AddKeyRow(2, "清除图片", SnapLibrary.Set.set.Clear);
            this.quitComboBox = AddKeyRow(3, "退出", SnapLibrary.Set.set.Quit);
            this.desktopComboBox = AddKeyRow(4, "颜色选取器", SnapLibrary.Set.set.Desktop);
            this.maximizationComboBox = AddKeyRow(5, "显示主界面", SnapLibrary.Set.set.Maximization);
            this.minimizeComboBox = AddKeyRow(6, "隐藏到托盘", SnapLibrary.Set.set.Minimize);
            this.saveComboBox = AddKeyRow(7, "保存图片", SnapLibrary.Set.set.Save);
            this.webscreenshotsComboBox = AddKeyRow(8, "网页截图", SnapLibrary.Set.set.Webscreenshots);
            this.saveBtn = new Button();
            this.cancelBtn = new Button();
            // saveBtn
            this.saveBtn.Location = new Point(40, 290);
            this.saveBtn.Size = new Size(75, 25);
            this.saveBtn.Text = "保存";
            this.saveBtn.Click += new EventHandler(this.saveBtn_Click);
            // cancelBtn
            this.cancelBtn.Location = new Point(135, 290);
            this.cancelBtn.Size = new Size(75, 25);
            this.cancelBtn.Text = "取消";
            this.cancelBtn.Click += new EventHandler(this.cancelBtn_Click);
            // Options
            this.Text = "选项";
            this.ClientSize = new Size(250, 330);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Options";
            this.Controls.Add(this.saveBtn);
            this.Controls.Add(this.cancelBtn);
            this.ResumeLayout(false);
        }
    }
}
