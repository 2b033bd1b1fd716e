/*
 * Runs the installer's web interface inside WPF windows through WebView2. Web files embedded in
 * the assembly under a "web/" prefix are copied once per process to a local folder, and that
 * folder is served under a fixed https host name. AttachAsync loads a page there, blocks
 * navigation and messages from any other origin, and passes each parsed JSON message from the page
 * to a callback. PrepareWindow and StyleFrame strip the system frame, and the theme helpers turn
 * application brush resources into hex colors for the page. AskCloseSecondInstance puts these
 * together into a modal dialog that returns the user's choice.
 */
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Windows.Media;
using System.Windows.Shell;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;

namespace World_Client_Installer;

// Hosts the installer interface: the web assets embedded in the
// assembly are extracted to local app data and served from a local
// host name through WebView2.
internal static class WebHost
{
    /// <summary>
    /// Virtual host name that the extracted folder is mapped to; IsTrusted compares page URLs
    /// against it exactly.
    /// </summary>
    private const string Host = "installer.world.client";
    /// <summary>
    /// Per-user base folder that holds both the WebView2 user data folder and the extracted "ui"
    /// files.
    /// </summary>
    private static readonly string LocalRoot = Path.Combine(Environment.GetFolderPath(
        Environment.SpecialFolder.LocalApplicationData), "WorldClient", "Installer");
    /// <summary>
    /// Cached result of ExtractInterface, so files are copied only on the first attach in a
    /// process.
    /// </summary>
    private static string? uiRoot;

    [DllImport("dwmapi.dll")]
    private static extern int DwmSetWindowAttribute(nint hwnd, int attr, ref int value, int size);

    // Shared window setup for every interface window: no system
    // caption (the web interface draws its own), rounded corners and a
    // dark title bar where the theme is dark.
    public static void PrepareWindow(System.Windows.Window window)
    {
        window.WindowStyle = System.Windows.WindowStyle.None;
        WindowChrome.SetWindowChrome(window, new WindowChrome
        {
            CaptionHeight = 0,
            ResizeBorderThickness = new System.Windows.Thickness(0),
            GlassFrameThickness = new System.Windows.Thickness(0, 0, 0, 1),
            CornerRadius = new System.Windows.CornerRadius(0),
            UseAeroCaptionButtons = false
        });
        // The native handle exists only once SourceInitialized fires, so the DWM attributes are
        // applied then and not here.
        window.SourceInitialized += (_, _) => StyleFrame(window);
    }

    /// <summary>
    /// Returns early when the window has no handle yet, which happens if this is called before
    /// SourceInitialized.
    /// </summary>
    public static void StyleFrame(System.Windows.Window window)
    {
        IntPtr handle = new System.Windows.Interop.WindowInteropHelper(window).Handle;
        if (handle == IntPtr.Zero) return;
        // The DWM value is an int flag: 1 turns on the dark caption and 0 turns it off, following
        // IsDark.
        int dark = IsDark() ? 1 : 0;
        int rounded = 2;                                                  // DWMWCP_ROUND
        // A failure from the native calls, such as a missing export, is swallowed here.
        try
        {
            DwmSetWindowAttribute(handle, 20, ref dark, sizeof(int));     // dark caption
            DwmSetWindowAttribute(handle, 33, ref rounded, sizeof(int));  // window corners
        }
        catch
        {
            // Without these attributes the frame keeps the system default.
        }
    }

    // Hosts the web interface in a window; onMessage receives every
    // script message posted by the page.
    public static async Task AttachAsync(WebView2 view, string page,
        Action<JsonElement> onMessage)
    {
        // This background shows before the page paints; ToDrawing forces it fully opaque.
        view.DefaultBackgroundColor = ToDrawing(Brush("VsWindowBackgroundBrush",
            Color.FromRgb(3, 7, 18)));
        var environment = await CoreWebView2Environment.CreateAsync(null,
            Path.Combine(LocalRoot, "WebView2"));
        // CoreWebView2 stays null until this completes, so every step below must come after it.
        await view.EnsureCoreWebView2Async(environment);

        var core = view.CoreWebView2;
        core.SetVirtualHostNameToFolderMapping(Host, ExtractInterface(),
            CoreWebView2HostResourceAccessKind.DenyCors);

        var settings = core.Settings;
        settings.AreDefaultContextMenusEnabled = false;
        // DevTools are enabled only when the process was started with a "--devtools" argument.
        settings.AreDevToolsEnabled = Environment.GetCommandLineArgs().Contains("--devtools");
        settings.AreHostObjectsAllowed = false;
        settings.IsStatusBarEnabled = false;
        settings.IsZoomControlEnabled = false;
        settings.IsPinchZoomEnabled = false;
        settings.IsSwipeNavigationEnabled = false;
        settings.AreBrowserAcceleratorKeysEnabled = false;
        settings.IsGeneralAutofillEnabled = false;
        settings.IsPasswordAutosaveEnabled = false;
        // Any exception from this setting is ignored, and the page still loads.
        try { settings.IsNonClientRegionSupportEnabled = true; } catch { }

        // Any navigation to a URL that IsTrusted rejects is cancelled, so links never leave the
        // bundled interface.
        core.NavigationStarting += (_, e) =>
        {
            if (!IsTrusted(e.Uri)) e.Cancel = true;
        };
        // Marking the request handled without supplying a window stops WebView2 from opening a
        // popup.
        core.NewWindowRequested += (_, e) => e.Handled = true;
        core.WebMessageReceived += (_, e) =>
        {
            if (!IsTrusted(e.Source)) return;
            JsonElement message;
            try
            {
                // Messages that are not valid JSON throw here and are dropped without reaching
                // onMessage.
                using var document = JsonDocument.Parse(e.WebMessageAsJson);
                // Clone keeps the element usable after the using disposes the document.
                message = document.RootElement.Clone();
            }
            catch { return; }
            onMessage(message);
        };

        core.Navigate("https://" + Host + "/" + page);
    }

    // Only the bundled interface may ever load inside the window.
    public static bool IsTrusted(string source) =>
        Uri.TryCreate(source, UriKind.Absolute, out var uri)
        && uri.Scheme == "https" && uri.Host == Host && uri.IsDefaultPort;

    // Extracts the bundled interface so WebView2 maps it onto the local
    // host name; re-extracted every launch so updates always win.
    private static string ExtractInterface()
    {
        // Later calls reuse the cached folder and skip extraction.
        if (uiRoot != null) return uiRoot;
        string root = Path.Combine(LocalRoot, "ui");
        Directory.CreateDirectory(root);
        var assembly = typeof(WebHost).Assembly;
        foreach (string resource in assembly.GetManifestResourceNames()
                     .Where(n => n.StartsWith("web/", StringComparison.Ordinal)))
        {
            // Substring(4) strips the "web/" prefix, so "web/css/app.css" lands at ui/css/app.css;
            // GetFullPath resolves any ".." segments.
            string target = Path.GetFullPath(Path.Combine(root,
                resource.Substring(4).Replace('\\', '/')));
            // A name that resolves outside the ui folder is skipped.
            if (!target.StartsWith(root, StringComparison.OrdinalIgnoreCase)) continue;
            // File.Create overwrites an existing file; only IOException is caught, so any other
            // error propagates to the caller of AttachAsync.
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(target)!);
                using var source = assembly.GetManifestResourceStream(resource)!;
                using var destination = File.Create(target);
                source.CopyTo(destination);
            }
            // A resource that cannot be written is skipped.
            catch (IOException) { }
        }
        return uiRoot = root;
    }

    // Application window palette, passed to the page as CSS variables.
    public static Dictionary<string, string> Theme() => new()
    {
        ["bg"] = Hex(Brush("VsWindowBackgroundBrush", Color.FromRgb(3, 7, 18)), true),
        ["panel"] = Hex(Brush("VsPanelBackgroundBrush", Color.FromRgb(10, 18, 38)), true),
        ["panel-hi"] = Hex(Brush("VsPanelHeaderBrush", Color.FromRgb(17, 27, 54)), true),
        ["line"] = Hex(Brush("VsBorderBrush", Color.FromRgb(26, 36, 64)), true),
        ["text"] = Hex(Brush("VsTextBrush", Color.FromRgb(230, 235, 245)), true),
        ["text-2"] = Hex(Brush("VsTextSecondaryBrush", Color.FromRgb(148, 160, 184)), true),
        ["accent"] = Hex(Brush("VsAccentBrush", Color.FromRgb(59, 130, 246)), true)
    };

    /// <summary>
    /// Looks up a brush resource on the running application; with no application, or a resource
    /// that is not a SolidColorBrush, the fallback color is used.
    /// </summary>
    private static Color Brush(string key, Color fallback)
    {
        return System.Windows.Application.Current?.TryFindResource(key)
                   is SolidColorBrush brush
            ? brush.Color : fallback;
    }

    // `opaque` blends a translucent color over the default window
    // background, so the page always gets a solid color.
    private static string Hex(Color c, bool opaque)
    {
        // Example: a red of 255 at alpha 128 gives alpha ≈ 0.502, and 255·0.502 + 3·0.498 ≈ 129.5,
        // which truncates to 129 (0x81).
        if (opaque && c.A < 255)
        {
            // The blend constants 3, 7 and 18 match the default window background used elsewhere
            // in this class.
            double alpha = c.A / 255.0;
            c = Color.FromRgb((byte)(c.R * alpha + 3 * (1 - alpha)),
                (byte)(c.G * alpha + 7 * (1 - alpha)),
                (byte)(c.B * alpha + 18 * (1 - alpha)));
        }
        // Alpha is left out, so the output is always a six-digit "#RRGGBB" string.
        return $"#{c.R:X2}{c.G:X2}{c.B:X2}";
    }

    // Perceived-brightness test on the window background.
    private static bool IsDark()
    {
        var c = Brush("VsWindowBackgroundBrush", Color.FromRgb(3, 7, 18));
        // Weighted luminance on a 0–255 scale: the fallback (3, 7, 18) gives about 7.1 and counts
        // as dark, while white gives 255 and counts as light.
        return 0.299 * c.R + 0.587 * c.G + 0.114 * c.B < 128;
    }

    /// <summary>
    /// Alpha is set to 255 here regardless of the input.
    /// </summary>
    private static System.Drawing.Color ToDrawing(Color c) =>
        System.Drawing.Color.FromArgb(255, c.R, c.G, c.B);

    // For a missing WebView2 runtime, say what is missing and where to
    // get it; any other failure is reported as is.
    public static void ReportStartFailure(Exception ex)
    {
        // Only a missing runtime gets the download offer; every other exception shows its message
        // in the error box.
        if (ex is WebView2RuntimeNotFoundException)
        {
            var answer = System.Windows.MessageBox.Show(
                "World Client Installer needs the Microsoft Edge WebView2 Runtime, "
                + "which isn't installed on this PC.\n\nOpen Microsoft's download page now?",
                "World Client Installer",
                System.Windows.MessageBoxButton.YesNo,
                System.Windows.MessageBoxImage.Warning);
            if (answer == System.Windows.MessageBoxResult.Yes)
            {
                try
                {
                    System.Diagnostics.Process.Start(
                        new System.Diagnostics.ProcessStartInfo(
                            "https://go.microsoft.com/fwlink/p/?LinkId=2124703")
                        { UseShellExecute = true });
                }
                catch { }
            }
            // This return keeps the generic error box from also showing after the runtime prompt.
            return;
        }
        System.Windows.MessageBox.Show("The installer interface could not start.\n\n"
            + ex.Message, "World Client Installer",
            System.Windows.MessageBoxButton.OK,
            System.Windows.MessageBoxImage.Error);
    }

    // Asks whether this second instance should close; true means close.
    public static bool AskCloseSecondInstance()
    {
        var view = new WebView2();
        var window = new System.Windows.Window
        {
            Title = "World Client Installer", Width = 460, Height = 250,
            ResizeMode = System.Windows.ResizeMode.NoResize,
            WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen,
            Topmost = true,
            Background = new SolidColorBrush(Brush("VsWindowBackgroundBrush",
                Color.FromRgb(3, 7, 18)))
        };
        window.Content = view;
        // The app's icon is reused; without one WPF shows the Windows
        // default glyph.
        try { window.Icon = System.Windows.Media.Imaging.BitmapFrame.Create(
            new Uri("pack://application:,,,/world.ico")); } catch { }
        PrepareWindow(window);
        // Starts true, so closing the window without a "choice" message still tells the caller to
        // close.
        bool close = true;
        window.Loaded += async (_, _) =>
        {
            try
            {
                // The page is expected to send "ready" first, and the reply posts the theme
                // colors; the other message kinds map to dialog actions.
                await AttachAsync(view, "index.html#instance", message =>
                {
                    // A message without a "type" property falls through every branch and is
                    // ignored.
                    string kind = message.TryGetProperty("type", out var t)
                        ? t.GetString()! : "";
                    if (kind == "ready")
                    {
                        view.CoreWebView2?.PostWebMessageAsJson(JsonSerializer.Serialize(new
                        {
                            type = "theme", theme = Theme()
                        }));
                    }
                    else if (kind == "choice")
                    {
                        // Only the value "close" keeps close true; any other value or a missing
                        // value lets the second instance continue.
                        close = message.TryGetProperty("value", out var v)
                            && v.GetString() == "close";
                        window.Close();
                    }
                    else if (kind == "close")
                    {
                        close = true;
                        window.Close();
                    }
                    else if (kind == "minimize")
                    {
                        window.WindowState = System.Windows.WindowState.Minimized;
                    }
                    else if (kind == "drag"
                        && System.Windows.Input.Mouse.LeftButton
                        == System.Windows.Input.MouseButtonState.Pressed)
                    {
                        // DragMove is called only while the left button is held, because WPF's
                        // DragMove requires a pressed left button.
                        window.DragMove();
                    }
                });
            }
            catch
            {
                // The web interface could not start: fall back to a plain dialog.
                window.Close();
                // Fallback when attaching fails: close stays true unless the user explicitly
                // answers Yes to continue.
                close = System.Windows.MessageBox.Show(
                    "World Client Installer is already running.\n\n" +
                    "Running two or more instances can lead to unstable " +
                    "functionality or even crashes. Continue anyway?",
                    "World Client Installer",
                    System.Windows.MessageBoxButton.YesNo,
                    System.Windows.MessageBoxImage.Warning)
                    != System.Windows.MessageBoxResult.Yes;
            }
        };
        // Blocks until the window closes, and by then the message handlers or the fallback have
        // set close.
        window.ShowDialog();
        return close;
    }
}
