namespace SolvaRel.Revit.Extentions
{
    public static class GlobalConstants
    {
        public const string menuItemInsertElements = "menuItemInsertElements";
    }
}
