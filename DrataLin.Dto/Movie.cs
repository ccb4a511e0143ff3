/*
 * Immutable records hold movie or series details and per-country lists of watch provider names.
 */
using System.Collections.Generic;

namespace DrataLin.Dto;

public record MovieDto(
    int Id,
    string Title,
    string Overview,
    string ReleaseDate,
    bool IsSerie,
    string PosterPath,
    bool Adult
);

public record WatchProvidersDto(
    List<WatchProviderFlatrate> WatchProviders
);

/// <summary>
/// Each instance pairs one country with its provider names.
/// </summary>
public record WatchProviderFlatrate(
    List<string> WatchProviderNames,
    string Country
);
