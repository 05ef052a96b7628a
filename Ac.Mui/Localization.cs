using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ac.Mui
{
    /// <summary>
    /// Looks strings up in an assembly's Properties/Resources table for the current language.
    /// </summary>
    public static class Localization
    {
        public static string Language { get; set; } = "en";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string code) => GetString(Assembly.GetCallingAssembly(), code, null);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string code, string defaultValue) => GetString(Assembly.GetCallingAssembly(), code, defaultValue);

        public static string GetString(Assembly assembly, string code, string defaultValue)
        {
            string value = null;
            try
            {
                value = new ResourceManager(assembly.GetName().Name + ".Properties.Resources", assembly).GetString(code, CultureInfo.GetCultureInfo(Language));
            }
            catch (MissingManifestResourceException)
            {
            }
            return value ?? defaultValue ?? code;
        }

        public static void SetControlsText(Control container)
        {
            Assembly assembly = container.GetType().Assembly;
            foreach (Control control in container.Controls)
            {
                control.Text = GetString(assembly, control.Name, control.Text);
                SetControlsText(control);
            }
        }
    }
}
