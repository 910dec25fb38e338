/*
 * Covers the windows opened from the main menu: capturing a region by dragging the mouse, the
 * colour picker, the web page saver, the hotkey options and About. Tests that read screen pixels
 * first paint a known colour with ShowColour at fixed coordinates. They then move the real pointer
 * with xdotool and read the results from the shared capture image or from controls found by field
 * name.
 */
namespace KLscreenshots.Tests
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    public class WindowTests : UiTest
    {
        [Fact]
        public void MouseCaptureTakesTheDraggedRegionIntoTheWindow()
        {
            ShowColour(Color.Red, new Rectangle(900, 100, 200, 200));
            StartMain();
            Click(main, "鼠标截取ToolStripMenuItem");
            Assert.True(Until(() => Open<MouseCaptureForm>() != null && Open<MouseCaptureForm>().Visible));
            // A second menu click while the capture form is open must not create another one.
            Click(main, "鼠标截取ToolStripMenuItem");
            Assert.Single(Application.OpenForms.OfType<MouseCaptureForm>());
            // Dragging from (950,150) to (1050,230) selects 100 by 80 pixels. The sample at
            // (50,40) is screen point (1000,190), inside the red square that spans 900 to 1100 by
            // 100 to 300.
            Xdotool("mousemove 950 150 mousedown 1 mousemove 1000 190 mousemove 1050 230 mouseup 1");
            Assert.True(Until(() => Open<MouseCaptureForm>() == null && main.picbox.Image != null));
            Assert.Same(CaptureScreenForm.image, main.picbox.Image);
            Assert.Equal(new Size(100, 80), CaptureScreenForm.image.Size);
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)CaptureScreenForm.image).GetPixel(50, 40).ToArgb());
        }

        [Fact]
        public void MouseCaptureWithoutAreaOrCancelledLeavesTheCapture()
        {
            StartMain();
            Click(main, "鼠标截取ToolStripMenuItem1");
            Assert.True(Until(() => Open<MouseCaptureForm>() != null && Open<MouseCaptureForm>().Visible));
            // A click without a drag selects no area, so the capture form stays open. The test
            // waits half a second to show that it has not closed.
            Xdotool("mousemove 300 300 click 1");
            Stopwatch watch = Stopwatch.StartNew();
            Until(() => watch.ElapsedMilliseconds > 500);
            Assert.NotNull(Open<MouseCaptureForm>());
            // A right click cancels, which closes the form and leaves no capture.
            Xdotool("click 3");
            Assert.True(Until(() => Open<MouseCaptureForm>() == null));
            Assert.Null(CaptureScreenForm.image);
        }

        [Fact]
        public void ColourPickerShowsTheColourUnderThePointer()
        {
            ShowColour(Color.FromArgb(0, 128, 255), new Rectangle(900, 400, 100, 100));
            StartMain();
            Xdotool("mousemove 950 450");
            Click(main, "捕获屏幕RGB颜色值ToolStripMenuItem");
            GUI picker = Open<GUI>();
            // The picker fills its boxes on a timer, so the hex text is polled: 0, 128, 255 shows
            // as #0080FF.
            Assert.True(Until(() => Field<TextBox>(picker, "hexTextBox").Text == "#0080FF"));
            Assert.Equal("0, 128, 255", Field<TextBox>(picker, "rgbTextBox").Text);
        }

        [Fact]
        public void BrowserSavesWhatItShowsAsAPicture()
        {
            StartMain();
            Click(main, "网页截图ToolStripMenuItem");
            frmBrowser browser = Open<frmBrowser>();
            Field<TextBox>(browser, "urlTextBox").Text = "about:blank";
            Field<Button>(browser, "openBtn").PerformClick();
            string path = Temp(".jpg");
            AnswerSave(path);
            AnswerMessage(DialogResult.OK);
            Field<Button>(browser, "saveBtn").PerformClick();
            Assert.Equal("图片已经成功保存!", messages[0]);
            using (Image saved = Image.FromFile(path))
            {
                Assert.Equal(ImageFormat.Jpeg, saved.RawFormat);
                // The saved picture must be the same size as the browser control.
                Assert.Equal(Field<WebBrowser>(browser, "webBrowser1").Size, saved.Size);
            }
            File.Delete(path);
        }

        [Fact]
        public void BrowserRefusesAnEmptyAddress()
        {
            StartMain();
            // toolStripMenuItem8 opens the same browser window as the named 网页截图 item.
            Click(main, "toolStripMenuItem8");
            AnswerMessage(DialogResult.OK);
            Field<Button>(Open<frmBrowser>(), "openBtn").PerformClick();
            Assert.Equal(new[] { "请输入网址!" }, messages);
        }

        [Fact]
        public void OptionsKeyIsTheOneRegisteredAtTheNextStart()
        {
            try
            {
                StartMain();
                Click(main, "选项ToolStripMenuItem");
                Options options = Open<Options>();
                Field<ComboBox>(options, "fullComboBox").SelectedItem = "F10";
                AnswerMessage(DialogResult.OK);
                Field<Button>(options, "saveBtn").PerformClick();
                Assert.Equal("设置已保存,下次启动程序时生效。", messages[0]);
                Assert.Null(Open<Options>());
                CloseMain();

                // With fresh in-memory settings, Ctrl+F10 can only work after the restart if the
                // settings were read back from the saved file.
                SnapLibrary.Set.set = new SnapLibrary.Set();
                StartMain();
                AnswerMessage(DialogResult.Cancel);
                Xdotool("key ctrl+F10");
                Assert.True(Until(() => Answered && CaptureScreenForm.image != null));
            }
            finally
            {
                // Deletes the saved settings file and resets the shared settings, so later tests
                // start from the defaults.
                File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Set.xml"));
                SnapLibrary.Set.set = new SnapLibrary.Set();
            }
        }

        [Fact]
        public void AboutMenuOpensTheAboutWindow()
        {
            StartMain();
            Click(main, "关于ToolStripMenuItem");
            Form_about about = Open<Form_about>();
            Assert.True(Until(() => about.Visible));
            Assert.Equal("关于", about.Text);
        }
    }
}
