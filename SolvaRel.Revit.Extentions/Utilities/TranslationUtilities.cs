namespace SolvaRel.Revit.Extentions.Utilities
{
    public static class TranslationUtilities
    {
        public static string GetText(string key, string defaultValue)
        {
            return Ac.Mui.Localization.GetString(key, defaultValue);
        }
    }
}
