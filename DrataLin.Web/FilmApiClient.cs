/*
 * Typed client the web front end uses to call the ApiService endpoints and deserialize their JSON
 * into the shared DTOs.
 */
using DrataLin.Dto;

namespace DrataLin.Web;

public class FilmApiClient(HttpClient httpClient)
{
    public async Task<MovieDto[]> GetAllMoviesAndSeriesFromKeyword(string keyword) =>
        await httpClient.GetFromJsonAsync<MovieDto[]>($"/movies?keyword={Uri.EscapeDataString(keyword)}");

    public async Task<WatchProvidersDto> GetWatchProviders(int titleId, bool isSerie) =>
        await httpClient.GetFromJsonAsync<WatchProvidersDto>($"/watchProviders/{titleId}/{isSerie}");
}
