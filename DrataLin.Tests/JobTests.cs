/*
 * Drives the Blazor pages with bUnit against the real ApiService, which WebApplicationFactory
 * hosts and whose TmdbClient sends every request to the FakeTmdb handler. Each test sets
 * tmdbAnswer before rendering, and FakeTmdb returns it and logs the request path. The assertions
 * then check both the rendered markup and the single URL sent to TMDB.
 */
using Bunit;
using DrataLin.ApiService;
using DrataLin.Web;
using DrataLin.Web.Components.Pages.MovieInformations;
using DrataLin.Web.Components.Pages.MovieSearch;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Radzen;
using Radzen.Blazor;
using Xunit;

namespace DrataLin.Tests;

// The real pages, FilmApiClient and ApiService joined in process; only TMDB's answers are the test's own.
public class JobTests : BunitContext
{
    /// <summary>
    /// These are search results in TMDB's multi-search shape. TmdbClient turns Serie's null
    /// poster_path into an empty string and drops Person through its media_type filter.
    /// </summary>
    private const string Titanic = """{"id":597,"media_type":"movie","title":"Titanic","release_date":"1997-11-18","overview":"Ship."}""";
    private const string Serie = """{"id":45000,"media_type":"tv","name":"Titanic: Blood and Steel","first_air_date":"2012-09-16","poster_path":null}""";
    private const string Adult = """{"id":9,"media_type":"movie","title":"Titanic After Dark","overview":"A.","adult":true}""";
    private const string Person = """{"id":6193,"media_type":"person","name":"Titanic"}""";

    private readonly List<string> tmdbRequests = new();
    private string tmdbAnswer;

    public JobTests()
    {
        // ConfigurePrimaryHttpMessageHandler swaps only the innermost handler of TmdbClient's
        // typed HttpClient. The ApiService still builds its real TMDB URLs, but those calls are
        // answered in process.
        WebApplicationFactory<TmdbClient> apiService = new WebApplicationFactory<TmdbClient>().WithWebHostBuilder(builder => builder.ConfigureServices(services =>
            services.AddHttpClient<TmdbClient>().ConfigurePrimaryHttpMessageHandler(() => new FakeTmdb(this))));
        Services.AddRadzenComponents();
        // FilmApiClient gets the factory's in-memory client, so its /movies and /watchProviders
        // calls reach the hosted ApiService.
        Services.AddSingleton(new FilmApiClient(apiService.CreateClient()));
        // Loose mode lets JS interop calls from Radzen components return defaults instead of
        // failing the render.
        JSInterop.Mode = JSRuntimeMode.Loose;
        // The wait is raised because each assertion depends on two async HTTP hops before the
        // markup updates.
        DefaultWaitTimeout = TimeSpan.FromSeconds(10);
    }

    [Fact]
    public void SearchListsMatchingMoviesAndSeriesButNoAdultTitle()
    {
        IRenderedComponent<MovieSearch> page = Search("titanic", $"{Titanic},{Serie},{Adult}");

        page.WaitForAssertion(() => Assert.Contains("Titanic: Blood and Steel", page.Markup));
        Assert.Contains("1997-11-18", page.Markup);
        Assert.Contains("2012-09-16", page.Markup);
        Assert.Contains("/NoPosterPath.svg", page.Markup);
        Assert.DoesNotContain("Titanic After Dark", page.Markup);
        // Single also asserts that the search made exactly one TMDB call.
        Assert.EndsWith("/search/multi?query=titanic&api_key=", tmdbRequests.Single());
    }

    [Fact]
    public void SingleMovieOrSerieOpensItsPage()
    {
        IRenderedComponent<MovieSearch> page = Search("titanic", $"{Titanic},{Person}");

        NavigationManager navigationManager = Services.GetRequiredService<NavigationManager>();
        // bool.ToString gives False, so the expected URL carries that casing.
        page.WaitForAssertion(() => Assert.EndsWith("/movieInformations/597/False", navigationManager.Uri));
    }

    [Fact]
    public void NothingFoundSaysSo()
    {
        IRenderedComponent<MovieSearch> page = Search("zzz", "");

        page.WaitForAssertion(() => Assert.Contains("No movie/serie found", page.Markup));
    }

    [Fact]
    public void WhereToWatchListsEachCountryWithFlatRateProviders()
    {
        IRenderedComponent<MovieInformations> page = WhereToWatch(1399, true,
            """{"FR":{"flatrate":[{"provider_name":"Max"}]},"GB":{"flatrate":[{"provider_name":"Sky Go"},{"provider_name":"NOW"}]},"US":{"rent":[{"provider_name":"Apple TV"}]}}""");

        // The labels alternate between a country code and its joined provider names. US has only
        // rent and is absent.
        page.WaitForAssertion(() => Assert.Equal(new[] { "FR", "Max", "GB", "Sky Go, NOW" }, page.FindComponents<RadzenLabel>().Select(label => label.Instance.Text)));
        Assert.EndsWith("/tv/1399/watch/providers?api_key=", tmdbRequests.Single());
    }

    [Fact]
    public void WhereToWatchSaysWhenNoStreamingServiceOffersAMovie()
    {
        IRenderedComponent<MovieInformations> page = WhereToWatch(597, false, """{"US":{"rent":[{"provider_name":"Apple TV"}]}}""");

        page.WaitForAssertion(() => Assert.Contains("No streaming service offers", page.Markup));
        Assert.EndsWith("/movie/597/watch/providers?api_key=", tmdbRequests.Single());
    }

    private IRenderedComponent<MovieSearch> Search(string keyword, string results)
    {
        // With $$, single braces stay literal JSON; an empty results string yields an empty array.
        tmdbAnswer = $$"""{"results":[{{results}}]}""";
        IRenderedComponent<MovieSearch> page = Render<MovieSearch>();
        page.FindComponent<RadzenTextBox>().Find("input").Change(keyword);
        page.FindComponent<RadzenTemplateForm<string>>().Find("form").Submit();
        return page;
    }

    private IRenderedComponent<MovieInformations> WhereToWatch(int titleId, bool isSerie, string results)
    {
        tmdbAnswer = $$"""{"id":{{titleId}},"results":{{results}}}""";
        return Render<MovieInformations>(parameters => parameters.Add(page => page.TitleId, titleId).Add(page => page.IsSerie, isSerie));
    }

    private class FakeTmdb(JobTests test) : HttpMessageHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // PathAndQuery keeps the api_key parameter so the tests can check the full TMDB URL.
            test.tmdbRequests.Add(request.RequestUri.PathAndQuery);
            // The default status is 200, and every request gets the same answer whatever its path.
            return Task.FromResult(new HttpResponseMessage { Content = new StringContent(test.tmdbAnswer) });
        }
    }
}
