/*
 * Holds one common resource set plus a lookup from theme type to its own set, with light and dark
 * filled at construction.
 */
using System.Collections.Generic;

namespace SolvaRel.Wpf.Styles;

internal class AvailableThemeResources
{
    public IThemeResources CommonResources { get; set; }
    public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = [];

    public AvailableThemeResources()
    {
        CommonResources = new CommonTheme();
        // Dictionary.Add throws on a repeated key, so each theme type maps to exactly one set.
        this.ThemesResources.Add(ThemeType.Light, new LightTheme());
        this.ThemesResources.Add(ThemeType.Dark, new DarkTheme());
    }
}
