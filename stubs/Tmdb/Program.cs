// Stand-in for TMDB (API v3), which no machine here reaches. It answers only the two calls that the
// ApiService makes, under TMDB's paths and JSON shapes, from the titles in titles.json.
using System.Text.Json.Nodes;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
JsonArray titles = JsonNode.Parse(File.ReadAllText(Path.Combine(builder.Environment.ContentRootPath, "titles.json"))).AsArray();

app.MapGet("/3/search/multi", (string query) => new
{
    results = titles
        .Where(title => !string.IsNullOrEmpty(query) && ((string)(title["title"] ?? title["name"])).Contains(query, StringComparison.OrdinalIgnoreCase))
        .Select(title =>
        {
            JsonObject result = title.DeepClone().AsObject();
            result.Remove("providers");
            return result;
        })
});

app.MapGet("/3/{mediaType}/{id:int}/watch/providers", (string mediaType, int id) =>
    titles.FirstOrDefault(title => (string)title["media_type"] == mediaType && (int)title["id"] == id) is JsonNode title
        ? Results.Ok(new { id, results = title["providers"] })
        : Results.NotFound());

app.Run();
