/*
 * Runs the main window of a screen capture tool. It grabs the primary screen into a shared static
 * image, shows it in picbox, and either saves it as a jpg, bmp or gif file or copies it to the
 * clipboard. Actions arrive three ways: global hotkeys registered in the Load handler and
 * dispatched by id in WndProc, the main menu strip, and the tray icon's context menu, and many
 * handlers repeat the same steps. Hiding to the tray and restoring go through NormalToMinimized
 * and MinimizedToNormal, which keep closewin in step. Every exit path unregisters all nine hotkey
 * ids before ending the application.
 */
namespace KLscreenshots
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Drawing2D;
    using System.Runtime.InteropServices;
    using System.Security;

    public class CaptureScreenForm : Form
    {

        /// <summary>
        /// The current capture, or null when nothing has been taken or it was cleared. Every
        /// capture, clear and save path reads or replaces this one static value, and the save paths
        /// test it for null only after a failed save, to choose which message to show.
        /// </summary>
        public static Image image = null;
        /// <summary>
        /// Written just before a mouse-capture form is opened, and never read in this class. The
        /// hotkey path sets it to the opposite of closewin, the main-menu path sets it to true, and
        /// the tray-menu path sets it to false.
        /// </summary>
        public static bool closejpg = false;
        /// <summary>
        /// True while the main window is hidden in the tray (set by NormalToMinimized) and false
        /// once it is shown again (set by MinimizedToNormal). The mouse-capture hotkey reads it to
        /// decide closejpg.
        /// </summary>
        public static bool closewin = false;

        /// <summary>
        /// Owns the tray icon, the context menu and the timer, which InitializeComponent creates
        /// with this container, so Dispose releases them together.
        /// </summary>
        private IContainer components;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 全屏截图ToolStripMenuItem;
        private ToolStripMenuItem 鼠标截取ToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem 清除截取图片ToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem 退出ToolStripMenuItem1;
        private ToolStripMenuItem 全屏截取ToolStripMenuItem;
        private ToolStripMenuItem 全屏截取ToolStripMenuItem1;
        private ToolStripMenuItem 鼠标截取ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 清除截取图片ToolStripMenuItem;
        private ToolStripMenuItem 保存ToolStripMenuItem;
        private ToolStripMenuItem 保存截取图片ToolStripMenuItem;
        private ToolStripMenuItem 其它ToolStripMenuItem;
        private ToolStripMenuItem 关于ToolStripMenuItem;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem 捕获屏幕点颜色ToolStripMenuItem;
        private ToolStripMenuItem 捕获屏幕RGB颜色值ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem5;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private Timer timer1;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripMenuItem 帮助ToolStripMenuItem;
        public PictureBox picbox;
        public NotifyIcon notifyIcon1;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem 网页截图ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem 选项ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem11;

        /// <summary>
        /// With a null class name the search matches on the window caption alone. It returns a zero
        /// handle when no top-level window has that caption.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Returns nonzero for a handle naming an existing window and zero for the zero handle
        /// FindWindow gives on no match. The callers' "&gt; 0" test therefore means "already open".
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "IsWindow")]
        public static extern int IsWindow(IntPtr hWnd);

        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// control takes modifier flags, and every call here passes 0x0002, the Control modifier,
        /// so each configured key fires as Ctrl plus that key. The id given here is what WndProc
        /// later receives in WParam.
        /// </summary>
        [DllImport("user32", EntryPoint = "RegisterHotKey")]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, uint control, Keys vk);

        [DllImport("user32", EntryPoint = "UnregisterHotKey")]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// dwRop picks the raster operation that combines source and destination pixels.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
        public static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        public CaptureScreenForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //显示截取下来的图片
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The clear handlers only null image and invalidate, so this repaint is what empties
            // picbox. picbox's transparent background repaints this form too, so picbox is only
            // set when it changes, or each repaint would ask for another.
            if (image != null)
            {
                if (picbox.Image != image)
                {
                    picbox.Image = image;
                }
            }
            else if (picbox.Image != null)
            {
                picbox.Image = null;
                picbox.Refresh();
            }
        }

        //热键响应函数
        protected override void WndProc(ref Message m)
        {
            const int WM_HOTKEY = 0x312;//捕获热键消息 
            switch (m.Msg)
            {
                case WM_HOTKEY:
                    // For WM_HOTKEY the WParam is the id passed to RegisterHotKey in the Load
                    // handler, so each branch matches one id as a decimal string. For example,
                    // Ctrl plus the configured full-screen key arrives as "888".
                    if (m.WParam.ToString().Equals("888"))
                    {
                        //立即截图
                        picbox.Visible = true;
                        image = windowFullScreen();
                        picbox.Image = image;
                        // The capture has already replaced the shared image before the question is
                        // asked. OK runs the same save dialog as the save button, and Cancel
                        // copies the bitmap now in picbox, the capture just taken, to the
                        // clipboard.
                        if (MessageBox.Show("您好,全屏截图成功!点击确定则保存图片,取消则粘贴图片。", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading, Application.StartupPath + "\\狂龙截图软件.chm") == DialogResult.OK)
                        {
                            saveBtn_Click(null, null);
                        }
                        else
                        {
                            Clipboard.SetData(DataFormats.Bitmap, picbox.Image);
                        }
                    }
                    else if (m.WParam.ToString().Equals("999"))
                    {   //截取鼠标截取的图片
                        // Looks up the mouse-capture window by its caption. If one is open it is
                        // brought forward instead of a second one being opened.
                        IntPtr ptr1 = FindWindow(null, "鼠标截屏");
                        if (IsWindow(ptr1) > 0)
                        {
                            SetForegroundWindow(ptr1);
                        }
                        else
                        {
                            notifyIcon1.Visible = false;
                            // closejpg ends up as the opposite of closewin: true when the main
                            // window is showing, false when it was hidden in the tray.
                            if (closewin == false)
                            {
                                closejpg = true;
                            }
                            else
                            {
                                closejpg = false;
                            }
                            picbox.Visible = true;
                            MouseCaptureForm frm = new MouseCaptureForm();
                            frm.Show();
                        }
                    }
                    else if (m.WParam.ToString().Equals("111"))
                    {  //清空截取的图片
                        // Hides picbox and drops the capture, and the repaint from Invalidate lets
                        // OnPaint empty picbox.
                        picbox.Visible = false;
                        image = null;
                        this.Invalidate();
                    }
                    else if (m.WParam.ToString().Equals("222"))
                    {   //退出
                        // Releases all nine ids registered in the Load handler. A hotkey added
                        // there must also be added to this list and to each of the other exit
                        // paths, since each keeps its own copy.
                        UnregisterHotKey(this.Handle, 333);
                        UnregisterHotKey(this.Handle, 222);
                        UnregisterHotKey(this.Handle, 111);
                        UnregisterHotKey(this.Handle, 999);
                        UnregisterHotKey(this.Handle, 888);
                        UnregisterHotKey(this.Handle, 555);
                        UnregisterHotKey(this.Handle, 666);
                        UnregisterHotKey(this.Handle, 444);
                        UnregisterHotKey(this.Handle, 777);
                     
                        timer1.Stop();
                        Application.Exit();
                    }
                    else if (m.WParam.ToString().Equals("333"))
                    {  //窗口最小化到最大化
                        MinimizedToNormal();
                    }
                    else if (m.WParam.ToString().Equals("555"))
                    {
                        //打开截取屏幕点颜色窗口   
                        IntPtr ptr1 = FindWindow(null, "桌面颜色选取器");
                        // Same caption look-up as above, for the GUI form. This path opens it
                        // without offering to hide the main window first.
                        if (IsWindow(ptr1) > 0)
                        {
                            SetForegroundWindow(ptr1);
                        }
                        else {
                            GUI frm1 = new GUI();
                            frm1.Show();
                        }
                       

                    }
                    else if (m.WParam.ToString().Equals("666"))
                    {  //窗口最大化到最小化
                        NormalToMinimized();
                    }
                    else if (m.WParam.ToString().Equals("444"))
                    {
                        //网页截图
                        IntPtr ptr1 = FindWindow(null, "网页保存为图片");
                        // Same caption look-up, for the frmBrowser form.
                        if (IsWindow(ptr1) > 0)
                        {
                            SetForegroundWindow(ptr1);
                        }
                        else {
                            frmBrowser frm1 = new frmBrowser();
                            frm1.Show();
                        }
                     
                    }
                    else if (m.WParam.ToString().Equals("777"))
                    {  //一键保存图片
                        saveBtn_Click(null, null);
                    }
                    break;
            }

            // Every message, handled above or not, still goes to the base window procedure, and
            // the tray icon is set visible after each one.
            base.WndProc(ref m);
            notifyIcon1.Visible = true;
        }

        /// <summary>
        /// Stops the status-bar timer and releases every hotkey id before ending the application,
        /// like the menu and hotkey exit paths.
        /// </summary>
        private void exitBtn_Click(object sender, EventArgs e)//退出按钮
        {
           
            timer1.Stop();
            UnregisterHotKey(this.Handle, 333);//最大化和最小话
            UnregisterHotKey(this.Handle, 222);
            UnregisterHotKey(this.Handle, 111);
            UnregisterHotKey(this.Handle, 999);
            UnregisterHotKey(this.Handle, 888);
            UnregisterHotKey(this.Handle, 555);
            UnregisterHotKey(this.Handle, 666);
            UnregisterHotKey(this.Handle, 444);
            UnregisterHotKey(this.Handle, 777);
            Application.Exit();
        }

        private void aboutBtn_Click(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Clears without changing picbox.Visible; OnPaint then removes the image from picbox on
        /// the repaint.
        /// </summary>
        private void ClearBtn_Click(object sender, EventArgs e)
        {
            image = null;
            this.Invalidate();


        }

        //保存截取的图片
        private void saveBtn_Click(object sender, EventArgs e)
        {
            // ret stays true unless the typed extension is rejected, and only then is the file
            // written.
            bool ret = true;
            //用于打开窗体的控件
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            //保存窗体的标题
            saveFileDialog.Title = "请选择保存位置";
            //保存格式
            saveFileDialog.Filter = "jpeg|*.jpg|bmp|*.bmp|gif|*.gif";
            // If the user types a name with no extension, the dialog normally appends the selected
            // filter's extension, so "shot" with the jpeg filter arrives as "shot.jpg". Cancel
            // leaves both the image and the disk untouched.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                //获取保存对话框中保存的路径名称
                string filepath = saveFileDialog.FileName;
                if (filepath != "" && filepath != null)
                {
                    //从路径中获取保存的图片存储格式（后缀名）。
                    string fileExtName = filepath.Substring(filepath.LastIndexOf(".") + 1);
                    // The extension is whatever follows the last dot, matched case-sensitively.
                    // "shot.jpg" gives "jpg" and Jpeg, while "shot.JPG" or "shot.png" hit the
                    // default case and nothing is saved. A path with no dot gives LastIndexOf -1,
                    // so +1 is 0 and the whole path becomes the extension, which is rejected too.
                    ImageFormat imgformat = null;
                    if (fileExtName != "")
                    {
                        //对用户所存储的图片格式进行判断
                        switch (fileExtName)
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
                                ret = false;
                                //设置为：不能存取为指定格式
                                break;
                        }
                    }
                    // imgformat is still null here only when the name ends in a dot: "shot."
                    // yields an empty extension and is saved as JPEG. After a rejected extension
                    // it is set as well, but ret then blocks the save.
                    if (imgformat == null)
                    {
                        //存储格式默认为jpg
                        imgformat = ImageFormat.Jpeg;
                    }
                    if (ret)
                    {
                        try
                        {
                            // With image null this throws, and the catch reports it as nothing
                            // captured or already cleared; any other error is shown as it is.
                            image.Save(filepath, imgformat);
                            MessageBox.Show(this, "图片已经成功保存!~~");
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(image == null ? "保存失败,你还没有截取过图片或已经清空图片!" : "保存失败," + ex.Message);
                        }
                    }
                }
            }
        }

        //截取全屏幕
        private void fullScreenBtn_Click(object sender, EventArgs e)
        {
            // Replaces the capture and updates picbox directly, leaving picbox.Visible as it was.
            image = windowFullScreen();
            picbox.Image = image;
        }

        /// <summary>
        /// Copies the primary screen into a new bitmap of the same size and returns it to the
        /// caller, who keeps it. Only the primary screen's width and height are copied, starting at
        /// desktop point (0,0), so a 1920x1080 primary display gives a 1920x1080 bitmap whatever
        /// other monitors show.
        /// </summary>
        public static Bitmap windowFullScreen()
        {
            // A zero window handle gives a Graphics for the whole desktop. Passing it to the
            // Bitmap constructor gives the bitmap the screen's resolution.
            Graphics scrgh = Graphics.FromHwnd(IntPtr.Zero);
            Bitmap screenImage = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height, scrgh);
            Graphics imggh = Graphics.FromImage(screenImage);
            // While a device context is held, its Graphics must not be used for GDI+ drawing. Each
            // context is released before its Graphics is disposed.
            IntPtr srchdc = scrgh.GetHdc();
            IntPtr dsthdc = imggh.GetHdc();
            // The first handle receives the copy, so the bitmap's DC is the destination and the
            // desktop DC is the source. 0xCC0020 is SRCCOPY, a straight pixel copy.
            BitBlt(dsthdc, 0, 0, screenImage.Width, screenImage.Height, srchdc, 0, 0, 0xCC0020);
            imggh.ReleaseHdc(dsthdc);
            scrgh.ReleaseHdc(srchdc);
            imggh.Dispose();
            scrgh.Dispose();
            return screenImage;
        }

        //截取鼠标捕获下来的图片
        private void mouseCaptureBtn_Click(object sender, EventArgs e)
        {
            // Unlike the menu and hotkey paths, this opens a new form every time and leaves
            // closejpg and picbox as they are.
            MouseCaptureForm frm = new MouseCaptureForm();
            frm.Show();
        }

        //加载函数
        private void CaptureScreenForm_Load(object sender, EventArgs e)
        {
            //读取热键设置
            SnapLibrary.Set.XmlDeserialize();
            // After XmlDeserialize, the settings object holds each hotkey as a key-name string.
            string fullscreenshots = SnapLibrary.Set.set.Full;
            string accuratescreenshots = SnapLibrary.Set.set.Accurate;
            string cleanscreenshots = SnapLibrary.Set.set.Clear;
            string quitscreenshots = SnapLibrary.Set.set.Quit;
            string desktopscreenshots = SnapLibrary.Set.set.Desktop;
            string maxscreenshots = SnapLibrary.Set.set.Maximization;
            string minscreenshots = SnapLibrary.Set.set.Minimize;
            string savescreenshots = SnapLibrary.Set.set.Save;
            string webscreenshots = SnapLibrary.Set.set.Webscreenshots;

            // Enum.Parse accepts a Keys member name or a numeric value, so "F2" becomes Keys.F2.
            // An unknown name throws ArgumentException here, so the timer start and every hotkey
            // registration below are skipped.
            Keys screenshotskeys = (Keys)Enum.Parse(typeof(Keys), fullscreenshots);
            
            Keys accuratekeys = (Keys)Enum.Parse(typeof(Keys), accuratescreenshots);
            Keys cleanscreenshotskeys = (Keys)Enum.Parse(typeof(Keys), cleanscreenshots);
            Keys quitscreenshotskeys = (Keys)Enum.Parse(typeof(Keys), quitscreenshots);
            Keys desktopkeys = (Keys)Enum.Parse(typeof(Keys), desktopscreenshots);
            Keys maxkeys = (Keys)Enum.Parse(typeof(Keys), maxscreenshots);
            Keys minkeys = (Keys)Enum.Parse(typeof(Keys), minscreenshots);
            Keys savekeys = (Keys)Enum.Parse(typeof(Keys), savescreenshots);
            Keys webkeys = (Keys)Enum.Parse(typeof(Keys), webscreenshots);
            //设置控件显示方式
            picbox.Visible = false;
            //启动定时器
            timer1.Start();
            //热键
            RegisterHotKey(this.Handle, 888, 0x0002, screenshotskeys);
            // Each id is the number WndProc matches: 888 full-screen capture, 999 mouse capture,
            // 111 clear, 222 quit, 333 restore, 555 open GUI, 666 hide to tray, 444 open
            // frmBrowser, 777 save. Each id must stay paired with this.Handle so the exit paths
            // can unregister it.
            RegisterHotKey(this.Handle, 999, 0x0002, accuratekeys);
            RegisterHotKey(this.Handle, 111, 0x0002, cleanscreenshotskeys);
            RegisterHotKey(this.Handle, 222, 0x0002, quitscreenshotskeys);
            RegisterHotKey(this.Handle, 333, 0x0002, maxkeys);
            RegisterHotKey(this.Handle, 555, 0x0002, desktopkeys);
            RegisterHotKey(this.Handle, 666, 0x0002, minkeys);
            RegisterHotKey(this.Handle, 444, 0x0002, webkeys);
            RegisterHotKey(this.Handle, 777, 0x0002, savekeys);
        }

        //右键1全屏截取
        private void 全屏截取ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Main-menu full capture. It shows the result in picbox without the save-or-copy
            // prompt used by the hotkey and tray paths.
            picbox.Visible = true;
            image = windowFullScreen();
            picbox.Image = image;
        }
        //右键鼠标截取
        private void 鼠标截取ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IntPtr ptr1 = FindWindow(null, "鼠标截屏");
            if (IsWindow(ptr1) > 0)
            {
                SetForegroundWindow(ptr1);
            }
            else
            {
                // The main-menu path always sets closejpg to true, whatever closewin is.
                closejpg = true;
                picbox.Visible = true;
                MouseCaptureForm frm = new MouseCaptureForm();
                frm.Show();
            }
        }
        //右键清空截取图片
        private void 清除截取图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            picbox.Visible = false;
            image = null;
            this.Invalidate();
        }
        //右键保存截取图片
        private void 保存截取图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows picbox before the dialog. It is hidden again only when the save throws.
            picbox.Visible = true;
            bool ret = true;
            //用于打开窗体的控件
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            //保存窗体的标题
            saveFileDialog.Title = "请选择保存位置";
            //保存格式
            saveFileDialog.Filter = "jpg|*.jpg|bmp|*.bmp|gif|*.gif";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                //获取保存对话框中保存的路径名称
                string filepath = saveFileDialog.FileName;
                if (filepath != "" && filepath != null)
                {
                    //从路径中获取保存的图片存储格式（后缀名）。
                    string fileExtName = filepath.Substring(filepath.LastIndexOf(".") + 1);
                    ImageFormat imgformat = null;
                    if (fileExtName != "")
                    {
                        //对用户所存储的图片格式进行判断
                        switch (fileExtName)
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
                                ret = false;
                                //设置为：不能存取为指定格式
                                break;
                        }
                    }
                    if (imgformat == null)
                    {
                        //存储格式默认为jpg
                        imgformat = ImageFormat.Jpeg;
                    }
                    if (ret)
                    {
                        try
                        {
                            image.Save(filepath, imgformat);
                            MessageBox.Show(this, "图片已经成功保存!");
                        }
                        catch (Exception ex)
                        {
                            picbox.Visible = false;
                            MessageBox.Show(this, image == null ? "保存失败,你还没有截取过图片或已经清空图片!" : "保存失败," + ex.Message);
                            return;
                        }
                    }
                }
            }
        }
        //右键退出
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        
            // Same release of all nine ids as the other exit paths, then the timer stops and the
            // application ends.
            UnregisterHotKey(this.Handle, 333);
            UnregisterHotKey(this.Handle, 222);
            UnregisterHotKey(this.Handle, 111);
            UnregisterHotKey(this.Handle, 999);
            UnregisterHotKey(this.Handle, 888);
            UnregisterHotKey(this.Handle, 555);
            UnregisterHotKey(this.Handle, 666);
            UnregisterHotKey(this.Handle, 444);
            UnregisterHotKey(this.Handle, 777);
            timer1.Stop();
            Application.Exit();
        }
        //窗口改变事件
        private void CaptureScreenForm_Resize(object sender, EventArgs e)
        {
            // Minimizing by any means, including the title-bar button, sends the window to the
            // tray.
            if (this.WindowState == FormWindowState.Minimized)
            {
                NormalToMinimized();
            }
        }

        private void CaptureScreenForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Application.Exit below raises this again for the same form; the exit under way has
            // done the rest already (Mono, unlike .NET, would recurse here).
            if (e.CloseReason == CloseReason.ApplicationExitCall)
            {
                return;
            }
            // A close from the user or the system releases every hotkey and ends the whole
            // application, so closing the main window quits rather than hiding it.
            UnregisterHotKey(this.Handle, 333);
            UnregisterHotKey(this.Handle, 222);
            UnregisterHotKey(this.Handle, 111);
            UnregisterHotKey(this.Handle, 999);
            UnregisterHotKey(this.Handle, 888);
            UnregisterHotKey(this.Handle, 555);
            UnregisterHotKey(this.Handle, 666);
            UnregisterHotKey(this.Handle, 444);
            UnregisterHotKey(this.Handle, 777);
            timer1.Stop();
            Application.Exit();
        }

        private void MinimizedToNormal()
        {
            // Shows the window again and hides the tray icon. closewin false records that the
            // window is showing.
            this.Visible = true;
            this.WindowState = FormWindowState.Normal;
            this.notifyIcon1.Visible = false;
            closewin = false;
        }

        private void NormalToMinimized()
        {
            // Minimizes and then hides, so the window leaves the taskbar and only the tray icon
            // remains. closewin true records this for the mouse-capture hotkey.
            this.WindowState = FormWindowState.Minimized;
            this.Visible = false;
            this.notifyIcon1.Visible = true;
            closewin = true;
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a left double-click restores the window.
            if (e.Button == MouseButtons.Left)
            {
                MinimizedToNormal();
            }
        }

        private void notifyIcon1_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right click shows the tray menu at the pointer's current screen position.
                contextMenuStrip1.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Tray-menu full capture. It follows the same steps as the 888 hotkey, but writes out the
        /// save dialog in place instead of calling saveBtn_Click.
        /// </summary>
        private void 全屏截图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //立即截图
            picbox.Visible = true;
            image = windowFullScreen();
            picbox.Image = image;
            if (MessageBox.Show("您好,全屏截图成功!点击确定则保存图片,取消则粘贴图片。", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading, Application.StartupPath + "\\狂龙截图软件.chm") == DialogResult.OK)
            {
                bool ret = true;
                //用于打开窗体的控件
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                //保存窗体的标题
                saveFileDialog.Title = "请选择保存位置";
                //保存格式
                saveFileDialog.Filter = "jpg|*.jpg|bmp|*.bmp|gif|*.gif";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    //获取保存对话框中保存的路径名称
                    string filepath = saveFileDialog.FileName;
                    if (filepath != "" && filepath != null)
                    {
                        //从路径中获取保存的图片存储格式（后缀名）。
                        string fileExtName = filepath.Substring(filepath.LastIndexOf(".") + 1);
                        ImageFormat imgformat = null;
                        if (fileExtName != "")
                        {
                            //对用户所存储的图片格式进行判断
                            switch (fileExtName)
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
                                    ret = false;
                                    //设置为：不能存取为指定格式
                                    break;
                            }
                        }
                        if (imgformat == null)
                        {
                            //存储格式默认为jpg
                            imgformat = ImageFormat.Jpeg;
                        }
                        if (ret)
                        {
                            try
                            {

                                image.Save(filepath, imgformat);
                                MessageBox.Show(this, "图片已经成功保存!");
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(image == null ? "保存失败,你还没有截取过图片或已经清空图片!" : "保存失败," + ex.Message);
                            }
                        }
                    }
                }

            }
            else
            {
                Clipboard.SetData(DataFormats.Bitmap, picbox.Image);
            }
        }

        private void 鼠标截取ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            //截取鼠标截取的图片
            IntPtr ptr1 = FindWindow(null, "鼠标截屏");
            if (IsWindow(ptr1) > 0)
            {
                SetForegroundWindow(ptr1);
            }
            else
            {
                // The tray-menu path sets closejpg to false, while the main-menu path sets it to
                // true.
                closejpg = false;
                picbox.Visible = true;
                MouseCaptureForm frm = new MouseCaptureForm();
                frm.Show();
            }

        }

        private void 清除截取图片ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Clears the capture but leaves picbox visible; OnPaint empties it on the repaint.
            picbox.Visible = true;
            image = null;
            this.Invalidate();
        }

        private void 退出ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
         
            UnregisterHotKey(this.Handle, 333);
            UnregisterHotKey(this.Handle, 222);
            UnregisterHotKey(this.Handle, 111);
            UnregisterHotKey(this.Handle, 999);
            UnregisterHotKey(this.Handle, 888);
            UnregisterHotKey(this.Handle, 555);
            UnregisterHotKey(this.Handle, 666);
            UnregisterHotKey(this.Handle, 444);
            UnregisterHotKey(this.Handle, 777);
            timer1.Stop();
            Application.Exit();
        }

        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens a new Form_about, with no caption check.
            Form_about frm = new Form_about();
            frm.Show();
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            //右键菜单。主界面
            MinimizedToNormal();
        }

        private void 捕获屏幕点颜色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //获取指定窗体的句柄的方法 
            IntPtr ptr1 = FindWindow(null, "桌面颜色选取器");
            if (IsWindow(ptr1) > 0)
            {
                SetForegroundWindow(ptr1);
            }
            else
            {
                // OK first hides the main window to the tray and then opens GUI. Cancel opens GUI
                // with the window left as it is.
                if (MessageBox.Show("您是否需要隐藏程序主界面?", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading, Application.StartupPath + "\\狂龙截图软件.chm") == DialogResult.OK)
                {
                    NormalToMinimized();
                    GUI frm1 = new GUI(); 
                    frm1.Show();

                }
                else
                {
                    //打开截取屏幕点颜色窗口
                    GUI frm1 = new GUI();
                    frm1.Show();
                }
            }
        }

        /// <summary>
        /// Tray-menu counterpart that opens GUI without asking about the main window.
        /// </summary>
        private void 捕获屏幕RGB颜色值ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //获取指定窗体的句柄的方法 
            IntPtr ptr1 = FindWindow(null, "桌面颜色选取器");
            if (IsWindow(ptr1) > 0)
            {
                SetForegroundWindow(ptr1);
            }
            else
            {
                //打开截取屏幕点颜色窗口
                GUI frm1 = new GUI();
                frm1.Show();
            }
        }

        /// <summary>
        /// Each tick writes the current local time into the second status label and rotates the
        /// third label's text left by eight characters to scroll it, so "ABCDEFGHIJ" becomes
        /// "IJABCDEFGH". That text must be at least eight characters long or Substring throws, and
        /// with exactly eight it stays unchanged.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            string strText = null;
            toolStripStatusLabel2.Text = DateTime.Now.ToString("yyyy年MM月dd日 HH:mm:ss"); //控件赋值
            strText = toolStripStatusLabel3.Text;
            toolStripStatusLabel3.Text = strText.Substring(8) + strText.Substring(0, 8);
            
        }

        private void 帮助ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the help file beside the executable with its associated program. If no such
            // file exists, Process.Start throws.
            System.Diagnostics.Process.Start(Application.StartupPath + "\\狂龙截图软件.chm");
        }

        private void 网页截图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IntPtr ptr1 = FindWindow(null, "网页保存为图片");
            if (IsWindow(ptr1) > 0)
            {
                SetForegroundWindow(ptr1);
            }
            else
            {
                frmBrowser web = new frmBrowser();
                web.Show();
            }
        }

        /// <summary>
        /// Tray-menu counterpart of the main-menu web page item, with the same caption check before
        /// opening frmBrowser.
        /// </summary>
        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            //网页截图
            IntPtr ptr1 = FindWindow(null, "网页保存为图片");
            if (IsWindow(ptr1) > 0)
            {
                SetForegroundWindow(ptr1);
            }
            else
            {
                frmBrowser web = new frmBrowser();
                web.Show();
            }
        }

        /// <summary>
        /// Goes through the shared save path, so the same extension rules and null-image message
        /// apply.
        /// </summary>
        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            //保存
            saveBtn_Click(null, null);
        }

        private void 选项ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Brings an existing window with this caption forward, otherwise opens a new Options
            // form. The tray-menu handler below does the same.
            IntPtr ptr1 = FindWindow(null, "选项");
            if (IsWindow(ptr1) > 0)
            {
                SetForegroundWindow(ptr1);
            }
            else
            {
                Options frm = new Options();
                frm.Show();
            }
        }

        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            IntPtr ptr1 = FindWindow(null, "选项");
            if (IsWindow(ptr1) > 0)
            {
                SetForegroundWindow(ptr1);
            }
            else
            {
                Options frm = new Options();
                frm.Show();
            }
        }

        /// <summary>
        /// Builds the two menus, the tray icon, picbox and the status strip, and wires their
        /// events. Texts, images, sizes and positions come from the form's resource file through
        /// ApplyResources. The tray menu and the main menu strip reach mostly the same actions
        /// through separate handlers, so a change to one action may need to be made in each. Layout
        /// is suspended while the controls are set up and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CaptureScreenForm));
            this.notifyIcon1 = new NotifyIcon(this.components);
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.全屏截图ToolStripMenuItem = new ToolStripMenuItem();
            this.鼠标截取ToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.清除截取图片ToolStripMenuItem1 = new ToolStripMenuItem();
            this.捕获屏幕RGB颜色值ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem5 = new ToolStripSeparator();
            this.toolStripMenuItem8 = new ToolStripMenuItem();
            this.toolStripMenuItem9 = new ToolStripMenuItem();
            this.toolStripMenuItem7 = new ToolStripSeparator();
            this.toolStripMenuItem11 = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripSeparator();
            this.退出ToolStripMenuItem1 = new ToolStripMenuItem();
            this.全屏截取ToolStripMenuItem = new ToolStripMenuItem();
            this.全屏截取ToolStripMenuItem1 = new ToolStripMenuItem();
            this.鼠标截取ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.清除截取图片ToolStripMenuItem = new ToolStripMenuItem();
            this.捕获屏幕点颜色ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem6 = new ToolStripSeparator();
            this.网页截图ToolStripMenuItem = new ToolStripMenuItem();
            this.保存ToolStripMenuItem = new ToolStripMenuItem();
            this.保存截取图片ToolStripMenuItem = new ToolStripMenuItem();
            this.其它ToolStripMenuItem = new ToolStripMenuItem();
            this.关于ToolStripMenuItem = new ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new ToolStripMenuItem();
            this.退出ToolStripMenuItem = new ToolStripMenuItem();
            this.menuStrip1 = new MenuStrip();
            this.toolStripMenuItem10 = new ToolStripMenuItem();
            this.选项ToolStripMenuItem = new ToolStripMenuItem();
            this.picbox = new PictureBox();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new ToolStripStatusLabel();
            this.timer1 = new Timer(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((ISupportInitialize)this.picbox).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();

            // notifyIcon1
            resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.MouseClick += new MouseEventHandler(this.notifyIcon1_MouseClick);
            this.notifyIcon1.MouseDown += new MouseEventHandler(this.notifyIcon1_MouseDown);
            this.notifyIcon1.MouseDoubleClick += new MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // contextMenuStrip1
            this.contextMenuStrip1.AccessibleDescription = null;
            this.contextMenuStrip1.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.BackgroundImage = null;
            this.contextMenuStrip1.Font = null;
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {       
            this.全屏截图ToolStripMenuItem,
            this.鼠标截取ToolStripMenuItem1,
            this.toolStripMenuItem2,
            this.清除截取图片ToolStripMenuItem1,
            this.捕获屏幕RGB颜色值ToolStripMenuItem,
            this.toolStripMenuItem5,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem7,
            this.toolStripMenuItem11,
            this.toolStripMenuItem4,
            this.toolStripMenuItem3,
            this.退出ToolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = ToolStripRenderMode.Professional;
            // 全屏截图ToolStripMenuItem
            this.全屏截图ToolStripMenuItem.AccessibleDescription = null;
            this.全屏截图ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.全屏截图ToolStripMenuItem, "全屏截图ToolStripMenuItem");
            this.全屏截图ToolStripMenuItem.BackgroundImage = null;
            this.全屏截图ToolStripMenuItem.Name = "全屏截图ToolStripMenuItem";
            this.全屏截图ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.全屏截图ToolStripMenuItem.Click += new EventHandler(this.全屏截图ToolStripMenuItem_Click);
            // 鼠标截取ToolStripMenuItem1
            this.鼠标截取ToolStripMenuItem1.AccessibleDescription = null;
            this.鼠标截取ToolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.鼠标截取ToolStripMenuItem1, "鼠标截取ToolStripMenuItem1");
            this.鼠标截取ToolStripMenuItem1.BackgroundImage = null;
            this.鼠标截取ToolStripMenuItem1.Name = "鼠标截取ToolStripMenuItem1";
            this.鼠标截取ToolStripMenuItem1.ShortcutKeyDisplayString = null;
            this.鼠标截取ToolStripMenuItem1.Click += new EventHandler(this.鼠标截取ToolStripMenuItem1_Click);
            // toolStripMenuItem2
            this.toolStripMenuItem2.AccessibleDescription = null;
            this.toolStripMenuItem2.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 清除截取图片ToolStripMenuItem1
            this.清除截取图片ToolStripMenuItem1.AccessibleDescription = null;
            this.清除截取图片ToolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.清除截取图片ToolStripMenuItem1, "清除截取图片ToolStripMenuItem1");
            this.清除截取图片ToolStripMenuItem1.BackgroundImage = null;
            this.清除截取图片ToolStripMenuItem1.Name = "清除截取图片ToolStripMenuItem1";
            this.清除截取图片ToolStripMenuItem1.ShortcutKeyDisplayString = null;
            this.清除截取图片ToolStripMenuItem1.Click += new EventHandler(this.清除截取图片ToolStripMenuItem1_Click);
            // 捕获屏幕RGB颜色值ToolStripMenuItem
            this.捕获屏幕RGB颜色值ToolStripMenuItem.AccessibleDescription = null;
            this.捕获屏幕RGB颜色值ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.捕获屏幕RGB颜色值ToolStripMenuItem, "捕获屏幕RGB颜色值ToolStripMenuItem");
            this.捕获屏幕RGB颜色值ToolStripMenuItem.BackgroundImage = null;
            this.捕获屏幕RGB颜色值ToolStripMenuItem.Name = "捕获屏幕RGB颜色值ToolStripMenuItem";
            this.捕获屏幕RGB颜色值ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.捕获屏幕RGB颜色值ToolStripMenuItem.Click += new EventHandler(this.捕获屏幕RGB颜色值ToolStripMenuItem_Click);
            // toolStripMenuItem5
            this.toolStripMenuItem5.AccessibleDescription = null;
            this.toolStripMenuItem5.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            // toolStripMenuItem8
            this.toolStripMenuItem8.AccessibleDescription = null;
            this.toolStripMenuItem8.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
            this.toolStripMenuItem8.BackgroundImage = null;
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.ShortcutKeyDisplayString = null;
            this.toolStripMenuItem8.Click += new EventHandler(this.toolStripMenuItem8_Click);
            // toolStripMenuItem9
            this.toolStripMenuItem9.AccessibleDescription = null;
            this.toolStripMenuItem9.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
            this.toolStripMenuItem9.BackgroundImage = null;
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.ShortcutKeyDisplayString = null;
            this.toolStripMenuItem9.Click += new EventHandler(this.toolStripMenuItem9_Click);
            // toolStripMenuItem7
            this.toolStripMenuItem7.AccessibleDescription = null;
            this.toolStripMenuItem7.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            // toolStripMenuItem11
            this.toolStripMenuItem11.AccessibleDescription = null;
            this.toolStripMenuItem11.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem11, "toolStripMenuItem11");
            this.toolStripMenuItem11.BackgroundImage = null;
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.ShortcutKeyDisplayString = null;
            this.toolStripMenuItem11.Click += new EventHandler(this.toolStripMenuItem11_Click);
            // toolStripMenuItem4
            this.toolStripMenuItem4.AccessibleDescription = null;
            this.toolStripMenuItem4.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.BackgroundImage = null;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.ShortcutKeyDisplayString = null;
            this.toolStripMenuItem4.Click += new EventHandler(this.toolStripMenuItem4_Click);
            // toolStripMenuItem3
            this.toolStripMenuItem3.AccessibleDescription = null;
            this.toolStripMenuItem3.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 退出ToolStripMenuItem1
            this.退出ToolStripMenuItem1.AccessibleDescription = null;
            this.退出ToolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.退出ToolStripMenuItem1, "退出ToolStripMenuItem1");
            this.退出ToolStripMenuItem1.BackgroundImage = null;
            this.退出ToolStripMenuItem1.Name = "退出ToolStripMenuItem1";
            this.退出ToolStripMenuItem1.ShortcutKeyDisplayString = null;
            this.退出ToolStripMenuItem1.Click += new EventHandler(this.退出ToolStripMenuItem1_Click);
            // 全屏截取ToolStripMenuItem
            this.全屏截取ToolStripMenuItem.AccessibleDescription = null;
            this.全屏截取ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.全屏截取ToolStripMenuItem, "全屏截取ToolStripMenuItem");
            this.全屏截取ToolStripMenuItem.BackgroundImage = null;
            this.全屏截取ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {this.全屏截取ToolStripMenuItem1,this.鼠标截取ToolStripMenuItem,this.toolStripMenuItem1,this.清除截取图片ToolStripMenuItem,this.捕获屏幕点颜色ToolStripMenuItem,this.toolStripMenuItem6,this.网页截图ToolStripMenuItem});
            this.全屏截取ToolStripMenuItem.Name = "全屏截取ToolStripMenuItem";
            this.全屏截取ToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 全屏截取ToolStripMenuItem1
            this.全屏截取ToolStripMenuItem1.AccessibleDescription = null;
            this.全屏截取ToolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.全屏截取ToolStripMenuItem1, "全屏截取ToolStripMenuItem1");
            this.全屏截取ToolStripMenuItem1.BackgroundImage = null;
            this.全屏截取ToolStripMenuItem1.Name = "全屏截取ToolStripMenuItem1";
            this.全屏截取ToolStripMenuItem1.Click += new EventHandler(this.全屏截取ToolStripMenuItem1_Click);
            // 鼠标截取ToolStripMenuItem
            this.鼠标截取ToolStripMenuItem.AccessibleDescription = null;
            this.鼠标截取ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.鼠标截取ToolStripMenuItem, "鼠标截取ToolStripMenuItem");
            this.鼠标截取ToolStripMenuItem.BackgroundImage = null;
            this.鼠标截取ToolStripMenuItem.Name = "鼠标截取ToolStripMenuItem";
            this.鼠标截取ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.鼠标截取ToolStripMenuItem.Click += new EventHandler(this.鼠标截取ToolStripMenuItem_Click);
            // toolStripMenuItem1
            this.toolStripMenuItem1.AccessibleDescription = null;
            this.toolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 清除截取图片ToolStripMenuItem
            this.清除截取图片ToolStripMenuItem.AccessibleDescription = null;
            this.清除截取图片ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.清除截取图片ToolStripMenuItem, "清除截取图片ToolStripMenuItem");
            this.清除截取图片ToolStripMenuItem.BackgroundImage = null;
            this.清除截取图片ToolStripMenuItem.Name = "清除截取图片ToolStripMenuItem";
            this.清除截取图片ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.清除截取图片ToolStripMenuItem.Click += new EventHandler(this.清除截取图片ToolStripMenuItem_Click);
            // 捕获屏幕点颜色ToolStripMenuItem
            this.捕获屏幕点颜色ToolStripMenuItem.AccessibleDescription = null;
            this.捕获屏幕点颜色ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.捕获屏幕点颜色ToolStripMenuItem, "捕获屏幕点颜色ToolStripMenuItem");
            this.捕获屏幕点颜色ToolStripMenuItem.BackgroundImage = null;
            this.捕获屏幕点颜色ToolStripMenuItem.Name = "捕获屏幕点颜色ToolStripMenuItem";
            this.捕获屏幕点颜色ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.捕获屏幕点颜色ToolStripMenuItem.Click += new EventHandler(this.捕获屏幕点颜色ToolStripMenuItem_Click);
            // toolStripMenuItem6
            this.toolStripMenuItem6.AccessibleDescription = null;
            this.toolStripMenuItem6.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            // 网页截图ToolStripMenuItem
            this.网页截图ToolStripMenuItem.AccessibleDescription = null;
            this.网页截图ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.网页截图ToolStripMenuItem, "网页截图ToolStripMenuItem");
            this.网页截图ToolStripMenuItem.BackgroundImage = null;
            this.网页截图ToolStripMenuItem.Name = "网页截图ToolStripMenuItem";
            this.网页截图ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.网页截图ToolStripMenuItem.Click += new EventHandler(this.网页截图ToolStripMenuItem_Click);
            // 保存ToolStripMenuItem
            this.保存ToolStripMenuItem.AccessibleDescription = null;
            this.保存ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.保存ToolStripMenuItem, "保存ToolStripMenuItem");
            this.保存ToolStripMenuItem.BackgroundImage = null;
            this.保存ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {this.保存截取图片ToolStripMenuItem});
            this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
            this.保存ToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 保存截取图片ToolStripMenuItem
            this.保存截取图片ToolStripMenuItem.AccessibleDescription = null;
            this.保存截取图片ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.保存截取图片ToolStripMenuItem, "保存截取图片ToolStripMenuItem");
            this.保存截取图片ToolStripMenuItem.BackgroundImage = null;
            this.保存截取图片ToolStripMenuItem.Name = "保存截取图片ToolStripMenuItem";
            this.保存截取图片ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.保存截取图片ToolStripMenuItem.Click += new EventHandler(this.保存截取图片ToolStripMenuItem_Click);
            // 其它ToolStripMenuItem
            this.其它ToolStripMenuItem.AccessibleDescription = null;
            this.其它ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.其它ToolStripMenuItem, "其它ToolStripMenuItem");
            this.其它ToolStripMenuItem.BackgroundImage = null;
            this.其它ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {this.关于ToolStripMenuItem,this.帮助ToolStripMenuItem});
            this.其它ToolStripMenuItem.Name = "其它ToolStripMenuItem";
            this.其它ToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 关于ToolStripMenuItem
            this.关于ToolStripMenuItem.AccessibleDescription = null;
            this.关于ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.关于ToolStripMenuItem, "关于ToolStripMenuItem");
            this.关于ToolStripMenuItem.BackgroundImage = null;
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.关于ToolStripMenuItem.Click += new EventHandler(this.关于ToolStripMenuItem_Click);
            // 帮助ToolStripMenuItem
            this.帮助ToolStripMenuItem.AccessibleDescription = null;
            this.帮助ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.帮助ToolStripMenuItem, "帮助ToolStripMenuItem");
            this.帮助ToolStripMenuItem.BackgroundImage = null;
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.帮助ToolStripMenuItem.Click += new EventHandler(this.帮助ToolStripMenuItem_Click);
            // 退出ToolStripMenuItem
            this.退出ToolStripMenuItem.AccessibleDescription = null;
            this.退出ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.退出ToolStripMenuItem, "退出ToolStripMenuItem");
            this.退出ToolStripMenuItem.BackgroundImage = null;
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.退出ToolStripMenuItem.Click += new EventHandler(this.退出ToolStripMenuItem_Click);
            // menuStrip1
            this.menuStrip1.AccessibleDescription = null;
            this.menuStrip1.AccessibleName = null;
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.BackgroundImage = null;
            this.menuStrip1.Font = null;
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.全屏截取ToolStripMenuItem, this.保存ToolStripMenuItem, this.toolStripMenuItem10, this.其它ToolStripMenuItem, this.退出ToolStripMenuItem });
            this.menuStrip1.Name = "menuStrip1";
            // toolStripMenuItem10
            this.toolStripMenuItem10.AccessibleDescription = null;
            this.toolStripMenuItem10.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem10, "toolStripMenuItem10");
            this.toolStripMenuItem10.BackgroundImage = null;
            this.toolStripMenuItem10.DropDownItems.AddRange(new ToolStripItem[] { this.选项ToolStripMenuItem });
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.ShortcutKeyDisplayString = null;
            // 选项ToolStripMenuItem
            this.选项ToolStripMenuItem.AccessibleDescription = null;
            this.选项ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.选项ToolStripMenuItem, "选项ToolStripMenuItem");
            this.选项ToolStripMenuItem.BackgroundImage = null;
            this.选项ToolStripMenuItem.Name = "选项ToolStripMenuItem";
            this.选项ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.选项ToolStripMenuItem.Click += new EventHandler(this.选项ToolStripMenuItem_Click);
            // picbox
            this.picbox.AccessibleDescription = null;
            this.picbox.AccessibleName = null;
            resources.ApplyResources(this.picbox, "picbox");
            this.picbox.BackColor = Color.Transparent;
            this.picbox.BackgroundImage = null;
            this.picbox.Font = null;
            this.picbox.ImageLocation = null;
            this.picbox.Name = "picbox";
            this.picbox.TabStop = false;
            // statusStrip1
            this.statusStrip1.AccessibleDescription = null;
            this.statusStrip1.AccessibleName = null;
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.BackgroundImage = null;
            this.statusStrip1.Font = null;
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {this.toolStripStatusLabel1,this.toolStripStatusLabel2,this.toolStripStatusLabel3});
            this.statusStrip1.Name = "statusStrip1";
            // toolStripStatusLabel1
            this.toolStripStatusLabel1.AccessibleDescription = null;
            this.toolStripStatusLabel1.AccessibleName = null;
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.BackgroundImage = null;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // toolStripStatusLabel2
            this.toolStripStatusLabel2.AccessibleDescription = null;
            this.toolStripStatusLabel2.AccessibleName = null;
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            this.toolStripStatusLabel2.BackgroundImage = null;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            // toolStripStatusLabel3
            this.toolStripStatusLabel3.AccessibleDescription = null;
            this.toolStripStatusLabel3.AccessibleName = null;
            resources.ApplyResources(this.toolStripStatusLabel3, "toolStripStatusLabel3");
            this.toolStripStatusLabel3.BackgroundImage = null;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Spring = true;
            // timer1
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // CaptureScreenForm
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.picbox);
            this.Font = null;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "CaptureScreenForm";
            this.Load += new EventHandler(this.CaptureScreenForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.CaptureScreenForm_FormClosing);
            this.Resize += new EventHandler(this.CaptureScreenForm_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((ISupportInitialize)this.picbox).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
