/*
 * Exposes two GET endpoints that pass their route or query values straight to TmdbClient, whose
 * HttpClient targets the configured Tmdb:BaseUrl.
 */
using DrataLin.ApiService;

var builder = WebApplication.CreateBuilder(args);

builder.Services.AddHttpClient<TmdbClient>(client => client.BaseAddress = new Uri(builder.Configuration["Tmdb:BaseUrl"]));

var app = builder.Build();

app.MapGet("/movies", (string keyword, TmdbClient tmdbClient) => tmdbClient.SearchMoviesAndSeries(keyword));
app.MapGet("/watchProviders/{titleId}/{isSerie}", (int titleId, bool isSerie, TmdbClient tmdbClient) => tmdbClient.GetWatchProviders(titleId, isSerie));

app.Run();
