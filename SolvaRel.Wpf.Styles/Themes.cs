using System.Windows;

namespace SolvaRel.Wpf.Styles;

public interface IThemeResources
{
}

public enum ThemeType
{
    Light,
    Dark,
}

public class CommonTheme : ResourceDictionary, IThemeResources
{
}

public class LightTheme : ResourceDictionary, IThemeResources
{
}

public class DarkTheme : ResourceDictionary, IThemeResources
{
}

/// <summary>
/// The preloader creates one so that this library loads before the first view opens.
/// </summary>
public class WpfStylesPreload
{
}
