/*
 * Defines fixed names shared across the assembly: the rules configuration file names and version,
 * element and rule parameter names, feature switches, and an ordered list of rule field names. The
 * const values are fixed at compile time, while the static fields can change at run time.
 */
using System.Collections.Generic;

namespace SolvaRel.Revit.Extentions.VB;
public class GlobalConstantsIE
{
    internal const string RulesConfigurationChangesVersion = "1.1";
    internal const string RulesConfigurationFileName = "_RulesConfiguration.xml";
    internal const string RulesConfigurationChangesFileName = "_RulesConfigurationChanges.xml";

    internal const string ElementGroupingRoomNumber = "RoomNumber";
    internal const string RoomPowerParameterName = "Design Heating Load";
    internal const string ElementTypePowerParameterName = "Power";

    internal const string HostID = "HostID";
    internal const string BeamDetailType = "Beam Detail Type";
    internal const string H3 = "H3";
    internal const string ColumnDetailType = "Column Detail Type";
    internal const string DistanceTo_ParameterName = "Distance To";
    internal const string ConnectionRotation_ParameterName = "Connection Rotation";

    /// <summary>
    /// Unlike the other constants, this one is public, so other assemblies compile its value into
    /// their own code and must be rebuilt if it changes.
    /// </summary>
    public const string ConnectionType_RuleParameterName = "ConnectionType";
    internal const string ConnectionType_V_RuleParameterName = "V";
    internal const string ConnectionType_H_RuleParameterName = "H";

    internal const string ConnectionDirection_RuleParameterName = "ConnectionDirection";
    internal const string Connect2Category_RuleParameterName = "Connect2Category";
    internal const string IntersectionCategory_RuleParameterName = "IntersectionCategory";
    internal const string IntersectionFamilyType_RuleParameterName = "IntersectionFamilyType";
    internal const string IntersectionMaxDistance_RuleParameterName = "IntersectionMaxDistance";

    internal const bool AllowVerticalElementsInHorizontalFaceInsert = true;

    internal const bool AllowVerticalElementsInSplit = true;
    internal const string Rule_FieldName = "Rule";
    /// <summary>
    /// These static fields are not readonly, so any code in the assembly can switch them at run
    /// time.
    /// </summary>
    internal static bool ShowAdditionalParameters = true;
    internal static bool IsSmartHangers = false;
    /// <summary>
    /// The last five entries reuse the rule parameter constants above, so changing one of those
    /// values also changes its entry here; entries keep the order written.
    /// </summary>
    internal static List<string> SmartHangersRulesOrder = new List<string>
    {
        "LayoutRule",
        "LayoutRuleValue",
        "Justification",
        "SEExtension",
        "SEExtensionOption",
        "Offset",

        ConnectionType_RuleParameterName,
        ConnectionDirection_RuleParameterName,
        Connect2Category_RuleParameterName,
        IntersectionCategory_RuleParameterName,
        IntersectionFamilyType_RuleParameterName
    };
}
