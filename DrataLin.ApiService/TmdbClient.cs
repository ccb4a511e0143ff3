/*
 * Turns TMDB's raw JSON into the shared DTOs. Each method builds a relative request URL carrying
 * the API key, reads the answer as a JsonElement and projects only the fields it needs. Text
 * supplies an empty string for absent or non-string fields, so a missing or null field does not
 * throw during mapping.
 */
using System.Text.Json;
using DrataLin.Dto;

namespace DrataLin.ApiService;

public class TmdbClient(HttpClient httpClient, IConfiguration configuration)
{
    private readonly string apiKey = configuration["Tmdb:ApiKey"];

    public async Task<MovieDto[]> SearchMoviesAndSeries(string keyword)
    {
        // The path has no leading slash, so it resolves under the BaseAddress path only when that
        // path ends with a slash; a null keyword is sent as an empty query.
        JsonElement answer = await httpClient.GetFromJsonAsync<JsonElement>($"search/multi?query={Uri.EscapeDataString(keyword ?? "")}&api_key={apiKey}");

        return answer.GetProperty("results").EnumerateArray()
            .Where(result => result.GetProperty("media_type").GetString() is "movie" or "tv")
            .Select(result =>
            {
                bool isSerie = result.GetProperty("media_type").GetString() == "tv";
                // Movies and series name their title and date fields differently. Adult is true
                // only for a JSON true, and false when the field is missing.
                return new MovieDto(
                    result.GetProperty("id").GetInt32(),
                    Text(result, isSerie ? "name" : "title"),
                    Text(result, "overview"),
                    Text(result, isSerie ? "first_air_date" : "release_date"),
                    isSerie,
                    Text(result, "poster_path"),
                    result.TryGetProperty("adult", out JsonElement adult) && adult.ValueKind == JsonValueKind.True);
            })
            .ToArray();
    }

    public async Task<WatchProvidersDto> GetWatchProviders(int titleId, bool isSerie)
    {
        JsonElement answer = await httpClient.GetFromJsonAsync<JsonElement>($"{(isSerie ? "tv" : "movie")}/{titleId}/watch/providers?api_key={apiKey}");

        // Countries with no flatrate entry are dropped. For example, FR with flatrate Max and US
        // with only rent yield a single item for FR.
        return new WatchProvidersDto(answer.GetProperty("results").EnumerateObject()
            .Where(country => country.Value.TryGetProperty("flatrate", out _))
            .Select(country => new WatchProviderFlatrate(
                country.Value.GetProperty("flatrate").EnumerateArray().Select(provider => provider.GetProperty("provider_name").GetString()).ToList(),
                country.Name))
            .ToList());
    }

    private static string Text(JsonElement result, string name) =>
        result.TryGetProperty(name, out JsonElement value) && value.ValueKind == JsonValueKind.String ? value.GetString() : "";
}
