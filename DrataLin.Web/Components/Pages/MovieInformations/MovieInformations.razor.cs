/*
 * Loads the streaming providers for one title through FilmApiClient whenever its TitleId or
 * IsSerie parameters are set.
 */
using DrataLin.Dto;
using Microsoft.AspNetCore.Components;

namespace DrataLin.Web.Components.Pages.MovieInformations
{
    public partial class MovieInformations : ComponentBase
    {
        [Inject] private FilmApiClient FilmApiClient { get; set; }

        [Parameter] public int TitleId { get; set; }
        [Parameter] public bool IsSerie { get; set; }

        private WatchProvidersDto watchProviders;

        /// <summary>
        /// watchProviders stays null until this call completes, so the component may render once
        /// with it null.
        /// </summary>
        protected override async Task OnParametersSetAsync()
        {
            watchProviders = await FilmApiClient.GetWatchProviders(TitleId, IsSerie);
        }
    }
}
