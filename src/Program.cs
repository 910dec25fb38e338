namespace KLscreenshots
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            CaptureScreenForm form = new CaptureScreenForm();
            Application.Run(form);
            // WndProc shows the tray icon again after every message, the closing window's last ones
            // too; it is hidden here, or its finalizer would hang the exit under Mono.
            form.notifyIcon1.Visible = false;
        }
    }
}
