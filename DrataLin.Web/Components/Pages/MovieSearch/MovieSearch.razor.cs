/*
 * Runs a keyword search for movies and series through the injected API client, opens the details
 * page directly when exactly one result returns, and builds poster URLs with a placeholder
 * fallback.
 */
using DrataLin.Dto;
using DrataLin.Web.Components.Pages.MovieInformations;
using Microsoft.AspNetCore.Components;
using Radzen.Blazor;

namespace DrataLin.Web.Components.Pages.MovieSearch
{
    public partial class MovieSearch : ComponentBase
    {
        [Inject] private FilmApiClient FilmApiClient { get; set; }
        [Inject] private NavigationManager navigationManager { get; set; }

 
        private string searchInput = string.Empty;
        private bool submitted = false;
        /// <summary>
        /// Null until the first search completes.
        /// </summary>
        private MovieDto[] allMoviesFromSearchInput;

        private async Task SubmitMovieTitle()
        {
            allMoviesFromSearchInput = await FilmApiClient.GetAllMoviesAndSeriesFromKeyword(searchInput);

            // Exactly one match skips the results; zero or several keep the user on this page.
            if (allMoviesFromSearchInput.Length == 1)
            {
                await LoadMoviePage(allMoviesFromSearchInput[0].Id, allMoviesFromSearchInput[0].IsSerie);
            }
        }


        async Task LoadMoviePage(int titleId, bool isSerie)
        {
            // The route carries the id and the series flag, e.g. /movieInformations/42/True, since
            // a bool interpolates as True or False.
            navigationManager.NavigateTo($"/movieInformations/{titleId}/{isSerie}");
        }

        async Task NavigateToLinkedin()
        {
            navigationManager.NavigateTo("https://fr.linkedin.com/in/sample-profile");
        }

        private string GetFullPosterPath(string posterPath)
        {
            // Null or empty paths get the local placeholder; other paths are appended to the image
            // host's base URL.
            if (posterPath != string.Empty && posterPath != null)
            {
                return $"https://image.tmdb.org/t/p/original{posterPath}";
            }

            return "/NoPosterPath.svg";
        }


    }
}
