using System.Collections;
using System.Resources;
using Xunit;

namespace World_Client_Installer.Tests;

public class AssemblyResourcesTests
{
    private static readonly System.Reflection.Assembly Program = typeof(WebHost).Assembly;

    [Fact]
    public void WpfResourcesHoldTheMainWindowAndTheIcon()
    {
        using var stream = Program.GetManifestResourceStream("World_Client_Installer.g.resources")!;
        using var reader = new ResourceReader(stream);
        var names = reader.Cast<DictionaryEntry>().Select(e => (string)e.Key).ToList();
        // StartupUri="MainWindow.xaml" loads the compiled window; the prompt loads the icon by pack URI.
        Assert.Contains("mainwindow.baml", names);
        Assert.Contains("world.ico", names);
    }

    [Fact]
    public void ThePageIsEmbeddedUnderTheNameExtractInterfaceWrites()
    {
        // ExtractInterface strips "web/" and writes ui/index.html, which both windows navigate to.
        Assert.Contains("web/index.html", Program.GetManifestResourceNames());
    }
}
