using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace SolvaRel.SmartBrowser.Mui {
    /// <summary>
    /// Provides convenient access to localized strings for this assembly.
    /// </summary>
    public static class SmartBrowserMui {
        /// <summary>
        /// Returns the localized string associated with the specified code for the executing assembly.
        /// </summary>
        /// <param name="mlCode">The code that identifies the localized string to retrieve.</param>
        /// <param name="defaultValue">The fallback value passed to the lookup. Defaults to an empty string.</param>
        /// <returns>The localized string corresponding to the specified code.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = "") {
            // NoInlining keeps this call inside this method, so GetExecutingAssembly resolves to
            // this assembly even for callers in other assemblies; inlined into such a caller,
            // strings could be looked up against the caller's assembly.
            return Ac.Mui.Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue);
        }
        /// <summary>
        /// Sets localized text for controls within the specified control container.
        /// </summary>
        /// <param name="container">The control container whose controls will have their text set to localized values.</param>
        public static void SetControlsText(Control container) {
            // Unlike GetString, no assembly is passed here.
            Ac.Mui.Localization.SetControlsText(container);
        }
    }
}
