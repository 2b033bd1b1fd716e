using System;
using System.Text.Json;
using System.Windows;
using System.Windows.Input;

namespace World_Client_Installer
{
    /// <summary>
    /// The installer's main window: hosts the web interface page through WebHost.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // Before the window shows, so the frame style is applied when SourceInitialized fires.
            WebHost.PrepareWindow(this);
            Loaded += async (_, _) =>
            {
                try
                {
                    await WebHost.AttachAsync(view, "index.html", OnMessage);
                }
                catch (Exception ex)
                {
                    WebHost.ReportStartFailure(ex);
                    // The main window is the last one open, so closing it ends the program.
                    Close();
                }
            };
        }

        private void OnMessage(JsonElement message)
        {
            string kind = message.TryGetProperty("type", out var t) ? t.GetString()! : "";
            if (kind == "ready")
                view.CoreWebView2?.PostWebMessageAsJson(JsonSerializer.Serialize(new
                {
                    type = "theme", theme = WebHost.Theme()
                }));
            else if (kind == "close")
                Close();
            else if (kind == "minimize")
                WindowState = WindowState.Minimized;
            else if (kind == "drag" && Mouse.LeftButton == MouseButtonState.Pressed)
                DragMove();
        }
    }
}
