/*
 * Starts the whole Aspire app host and waits until the webfrontend resource reports healthy. It
 * then fetches the root page and checks that the search page heading is present.
 */
using Aspire.Hosting;
using Aspire.Hosting.Testing;
using Xunit;

namespace DrataLin.AppHost.Tests;

public class AppHostTests
{
    [Fact]
    public async Task FrontEndStartsWithTheSearchPage()
    {
        IDistributedApplicationTestingBuilder builder = await DistributedApplicationTestingBuilder.CreateAsync<Projects.DrataLin_AppHost>();
        await using DistributedApplication app = await builder.BuildAsync();
        await app.StartAsync();
        await app.ResourceNotifications.WaitForResourceHealthyAsync("webfrontend");

        string page = await app.CreateHttpClient("webfrontend").GetStringAsync("/");

        Assert.Contains("VPN country finder", page);
    }
}
