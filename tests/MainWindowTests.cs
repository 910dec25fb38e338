/*
 * Drives the main window through its menus and global hotkeys, then checks the shared
 * CaptureScreenForm.image, the picture box, the message texts and the saved files. One test runs
 * the built program under mono and reaches it only through window titles and keystrokes. The
 * others use StartMain and reach controls by their field names. Hotkeys are sent with xdotool, so
 * the checks poll with Until.
 */
namespace KLscreenshots.Tests
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    public class MainWindowTests : UiTest
    {
        [Fact]
        public void StartRegistersHotkeysAndQuitHotkeyEndsTheProgram()
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "KLscreenshots.exe") { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
            using (Process program = Process.Start(start))
            {
                try
                {
                    Assert.True(Until(() => FindWindow(null, "截图") != IntPtr.Zero));
                    Thread.Sleep(500);
                    // Ctrl+F5 is the colour-picker key here, and the picker window is recognised
                    // only by its title.
                    Xdotool("key ctrl+F5");
                    Assert.True(Until(() => FindWindow(null, "桌面颜色选取器") != IntPtr.Zero));
                    Xdotool("key ctrl+F4");
                    // Ctrl+F4 should end the process by itself. If it is still running, the
                    // finally block kills it, so no leftover instance keeps holding the hotkeys
                    // during later tests.
                    Assert.True(program.WaitForExit(10000));
                }
                finally
                {
                    if (!program.HasExited)
                    {
                        program.Kill();
                    }
                }
            }
        }

        [Fact]
        public void StatusBarClockTicksAndLineScrolls()
        {
            StartMain();
            ToolStripStatusLabel clock = Field<ToolStripStatusLabel>(main, "toolStripStatusLabel2");
            ToolStripStatusLabel line = Field<ToolStripStatusLabel>(main, "toolStripStatusLabel3");
            string text = line.Text;
            Assert.True(Until(() => clock.Text.StartsWith(DateTime.Now.ToString("yyyy年")) && line.Text != text));
            // After the first change, the line has moved its first eight characters to the end:
            // ABCDEFGHIJ becomes IJABCDEFGH.
            Assert.Equal(text.Substring(8) + text.Substring(0, 8), line.Text);
        }

        [Fact]
        public void FullScreenMenuShowsTheScreenInTheWindow()
        {
            StartMain();
            Click(main, "全屏截取ToolStripMenuItem1");
            Assert.Equal(Screen.PrimaryScreen.Bounds.Size, CaptureScreenForm.image.Size);
            Assert.Same(CaptureScreenForm.image, main.picbox.Image);
            Assert.True(main.picbox.Visible);
        }

        [Fact]
        public void FullHotkeyCopiesOnCancelAndSavesOnOk()
        {
            StartMain();
            Clipboard.Clear();
            // Answering Cancel to the capture message puts the picture on the clipboard instead of
            // saving it.
            AnswerMessage(DialogResult.Cancel);
            Xdotool("key ctrl+F1");
            Assert.True(Until(() => Answered && CaptureScreenForm.image != null));
            Assert.Equal("您好,全屏截图成功!点击确定则保存图片,取消则粘贴图片。", messages[0]);
            // Mono's X clipboard takes the bitmap but cannot hand it back, so only its presence is checked.
            Assert.True(Clipboard.ContainsImage());

            string path = Temp(".bmp");
            // Three answers, in the order the dialogs appear: OK to save, then the file path, then
            // OK to the success message. That last message becomes messages[2], after the two from
            // the first round.
            AnswerMessage(DialogResult.OK);
            AnswerSave(path);
            AnswerMessage(DialogResult.OK);
            Xdotool("key ctrl+F1");
            Assert.True(Until(() => Answered && messages.Count == 3));
            Assert.Equal("图片已经成功保存!~~", messages[2]);
            using (Image saved = Image.FromFile(path))
            {
                Assert.Equal(ImageFormat.Bmp, saved.RawFormat);
                Assert.Equal(Screen.PrimaryScreen.Bounds.Size, saved.Size);
            }
            File.Delete(path);
        }

        [Fact]
        public void ClearMenuAndHotkeyEmptyTheWindow()
        {
            StartMain();
            Click(main, "全屏截取ToolStripMenuItem1");
            Click(main, "清除截取图片ToolStripMenuItem");
            Assert.True(Until(() => main.picbox.Image == null));
            Assert.Null(CaptureScreenForm.image);
            Click(main, "全屏截取ToolStripMenuItem1");
            Xdotool("key ctrl+F3");
            // Ctrl+F3 clears the capture in the same way as the menu item, and it also hides the
            // picture box.
            Assert.True(Until(() => CaptureScreenForm.image == null && main.picbox.Image == null));
            Assert.False(main.picbox.Visible);
        }

        [Fact]
        public void SaveWritesTheFormatOfTheExtensionAndRefusesOthers()
        {
            StartMain();
            string nothing = Temp(".jpg");
            // The save path is answered before any capture exists. The refusal message shows that
            // no file gets written for it.
            AnswerSave(nothing);
            AnswerMessage(DialogResult.OK);
            Click(main, "保存截取图片ToolStripMenuItem");
            Assert.Equal("保存失败,你还没有截取过图片或已经清空图片!", messages[0]);

            Click(main, "全屏截取ToolStripMenuItem1");
            string[] names = { Temp(".gif"), Temp(".jpg"), Temp(".png") };
            foreach (string name in names)
            {
                AnswerSave(name);
                AnswerMessage(DialogResult.OK);
                Click(main, "保存截取图片ToolStripMenuItem");
            }
            // messages[0] is the earlier refusal. Of the three names, the gif and jpg files are
            // written in their own formats, and png is refused without creating a file.
            Assert.Equal(new[] { "图片已经成功保存!", "图片已经成功保存!", "只能存取为: jpg,bmp,gif 格式" }, messages.GetRange(1, 3));
            using (Image gif = Image.FromFile(names[0]), jpg = Image.FromFile(names[1]))
            {
                Assert.Equal(ImageFormat.Gif, gif.RawFormat);
                Assert.Equal(ImageFormat.Jpeg, jpg.RawFormat);
            }
            Assert.False(File.Exists(names[2]));
            Assert.False(File.Exists(nothing));
            File.Delete(names[0]);
            File.Delete(names[1]);
        }

        [Fact]
        public void HotkeysHideToTrayAndBringBack()
        {
            StartMain();
            Xdotool("key ctrl+F7");
            Assert.True(Until(() => !main.Visible));
            // Hiding with Ctrl+F7 sets the shared closewin flag and shows the tray icon. Ctrl+F6
            // brings the window back in the Normal state and clears the flag.
            Assert.True(CaptureScreenForm.closewin);
            Assert.True(main.notifyIcon1.Visible);
            Xdotool("key ctrl+F6");
            Assert.True(Until(() => main.Visible && main.WindowState == FormWindowState.Normal));
            Assert.False(CaptureScreenForm.closewin);
            Xdotool("key ctrl+F7");
            Assert.True(Until(() => !main.Visible));
            // The tray menu item also restores the window, and it does so synchronously, so no
            // polling is needed.
            Click(main, "toolStripMenuItem4");
            Assert.True(main.Visible);
        }

        [Fact]
        public void ExitMenuStopsTimerAndClosesTheWindow()
        {
            StartMain();
            Click(main, "退出ToolStripMenuItem");
            Assert.True(Until(() => !main.Visible));
            // Exiting hides the window and leaves timer1 disabled.
            Assert.False(Field<System.Windows.Forms.Timer>(main, "timer1").Enabled);
        }
    }
}
