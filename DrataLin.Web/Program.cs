/*
 * Configures the interactive-server Blazor front end with Radzen and a FilmApiClient whose base
 * address is resolved by service discovery.
 */
using DrataLin.Web;
using DrataLin.Web.Components;
using Radzen;

var builder = WebApplication.CreateBuilder(args);

builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddRadzenComponents();
builder.Services.AddServiceDiscovery();
// The https+http scheme lets discovery pick HTTPS for apiservice when it is available, and HTTP
// otherwise.
builder.Services.AddHttpClient<FilmApiClient>(client => client.BaseAddress = new Uri("https+http://apiservice")).AddServiceDiscovery();

var app = builder.Build();

app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();

app.Run();
