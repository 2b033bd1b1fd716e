/*
 * Checks that WebHost.IsTrusted accepts only an https address on the bundled host at the default
 * port, and rejects plain http, another host and an explicit port.
 */
using Xunit;

namespace World_Client_Installer.Tests;

public class WebHostTests
{
    [Fact]
    public void OnlyTheBundledHostOverHttpsAtTheDefaultPortIsTrusted()
    {
        Assert.True(WebHost.IsTrusted("https://installer.world.client/index.html#instance"));
        Assert.False(WebHost.IsTrusted("http://installer.world.client/index.html#instance"));
        Assert.False(WebHost.IsTrusted("https://other.world.client/index.html"));
        Assert.False(WebHost.IsTrusted("https://installer.world.client:8443/index.html"));
        // A relative path with no scheme or host is also expected to be rejected.
        Assert.False(WebHost.IsTrusted("index.html"));
    }
}
