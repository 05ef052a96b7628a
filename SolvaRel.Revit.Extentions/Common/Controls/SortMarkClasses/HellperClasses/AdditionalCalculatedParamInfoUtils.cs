/*
 * Builds marker parameter entries that stand for a choice or a computed value rather than a Revit
 * parameter, each keyed by a fixed GUID string. Factories return a new object with a translated
 * caption, falling back to the English text shown. The extension methods let callers recognise
 * these entries by uid alone.
 */
using SolvaRel.BimCore.Models.Parameters;
using SolvaRel.Revit.Extentions.Utilities;
using Autodesk.Revit.DB;


namespace SolvaRel.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses
{
    public static class AdditionalCalculatedParamInfoUtils
    {
        // additional parameters to display selected configurations
        public static string ByConfigParamGuid = "6D0E0173-3C21-4896-B996-9FB0F8EF743B";
        public static ParamInfo ConstructByConfigurationParamInfo() => new ParamInfo(ByConfigParamGuid, TranslationUtilities.GetText("globalCaptionParameterByConfiguration", "<Select Predefined Configuration with Parameter>"));

        public static string CreateSharedParamGuid = "9F2B2CB6-2F4E-4915-B0DB-F47B31083911";
        public static ParamInfo ConstructCreateSharedParamParamInfo() => new ParamInfo(CreateSharedParamGuid, TranslationUtilities.GetText("globalCaptionCreateNewSharedParameterItem", "<Create New Shared Parameter>"));

        public static SolvaRel.ElementExtentions.ParameterInfo ConstructCreateSharedParamParameterInfo() => new SolvaRel.ElementExtentions.ParameterInfo(TranslationUtilities.GetText("globalCaptionCreateNewSharedParameterItem", "<Create New Shared Parameter>"), StorageType.None)
        {
            Virtual = true,
            Uid = CreateSharedParamGuid,
        };

        public static string CalculatedSortMarkParamGuid = "954C61B0-1066-4FE2-89EE-4832D32C8857";
        /// <summary>
        /// Integer and read-only, with Source naming the sort mark number as where the value comes
        /// from.
        /// </summary>
        public static ParamInfo ConstructSortMarkNumberParameterData() => new ParamInfo
        {
            Uid = CalculatedSortMarkParamGuid,
            Name = TranslationUtilities.GetText("globalCaptionSortMarkNumber", "Sort Mark Number"),
            Source = BimCore.Enums.ParameterSource.SortMarkNumber,
            ParamStorageType = StorageType.Integer,
            IsReadOnly = true,
        };

        /// <summary>
        /// The string == here is case-sensitive, so a lowercase form of the GUID returns false.
        /// </summary>
        public static bool IsByConfigParam(this string uid) => uid == ByConfigParamGuid;

        public static bool IsCreateSharedParamGuid(this string uid) => uid == CreateSharedParamGuid;

        public static bool IsCalculatedSortMarkParamGuid(this string uid) => uid == CalculatedSortMarkParamGuid;
    }
}
