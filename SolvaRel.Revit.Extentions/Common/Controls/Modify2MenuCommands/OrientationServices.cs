using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using SolvaRel.ElementUtils;

namespace SolvaRel.Revit.Extentions.Common.Controls.Modify2MenuCommands
{
    public static class OrientationServices
    {
        private static readonly string[] EightSectors = { "N", "NE", "E", "SE", "S", "SW", "W", "NW" };
        private static readonly string[] FourSectors = { "N", "E", "S", "W" };

        /// <summary>
        /// Orientation can be written only when every element is a family instance.
        /// </summary>
        public static bool SetWriteOrientationMenu(List<Element> els, UIApplication uiApp)
        {
            return els.Count > 0 && els.All(e => e is FamilyInstance);
        }

        /// <summary>
        /// Writes the nearest sector of the element's facing (or hand) direction in plan, measured
        /// clockwise from project north (+Y); a direction on a sector boundary takes the next sector
        /// clockwise.
        /// </summary>
        public static void CalculateElementOrientation(Element el, OrientationForm.CalculateOrientationConfig config, string paramName)
        {
            FamilyInstance instance = (FamilyInstance)el;
            XYZ direction = config.UseHandOrientation ? instance.HandOrientation : instance.FacingOrientation;
            string[] sectors = config.Sectors == 4 ? FourSectors : EightSectors;
            double degrees = Math.Round(Math.Atan2(direction.X, direction.Y) * 180 / Math.PI, 6);
            int index = (int)Math.Floor(degrees / (360.0 / sectors.Length) + 0.5);
            el.LookupParameter(paramName).Set(sectors[(index % sectors.Length + sectors.Length) % sectors.Length]);
        }
    }

    public static class CopyHostElementMarkCommand
    {
        public const string HostElementMarkColumnName = "HostElementMark";

        /// <summary>
        /// Takes the selected cells' elements, their one category and the one selected column as the
        /// parameter, which must be writable and of the given storage type on every element; the
        /// host-element-mark column is only flagged. Shows a message and returns false otherwise.
        /// </summary>
        public static bool CopyHostElementMarkGetDataFromDataGridREFACTORED(ref bool selectedColumnIsHostElementMarkColumn, ref Category cat, ref string parameterName, ref List<Element> selectedElements, ref System.Windows.Forms.DataGridView dataGridView, Document doc, StorageType storageType)
        {
            List<Element> elements = BIDGUI.Utils.BidDataUtils.GetGridViewRowsElements(dataGridView);
            List<string> columns = BIDGUI.Utils.BidDataUtils.GetSelectedColumns(dataGridView).Select(c => c.Name).ToList();
            Category category = elements.GetSingleCategory();
            if (category == null)
                return Refuse("messageMultipleCategoriesSelected");
            if (columns.Count != 1)
                return Refuse("messageSelectOneColumn");
            string name = columns[0];
            bool isHostElementMarkColumn = name == HostElementMarkColumnName;
            if (!isHostElementMarkColumn && !elements.All(e => e.LookupParameter(name) is Parameter p && !p.IsReadOnly && p.StorageType == storageType))
                return Refuse("messageParameterNotWritable");
            selectedColumnIsHostElementMarkColumn = isHostElementMarkColumn;
            cat = category;
            parameterName = name;
            selectedElements = elements;
            return true;
        }

        private static bool Refuse(string messageKey)
        {
            Utilities.MessageBoxUtilities.ShowMessage(messageKey, System.Windows.Forms.MessageBoxIcon.Exclamation);
            return false;
        }
    }
}

namespace SolvaRel.Revit.Extentions.Common.Controls.Modify2MenuCommands
{
    public static partial class OrientationForm
    {
        public class CalculateOrientationConfig
        {
            /// <summary>
            /// 8 (N, NE, E, SE, S, SW, W, NW) or 4 (N, E, S, W).
            /// </summary>
            public int Sectors { get; set; } = 8;
            public bool UseHandOrientation { get; set; }

            public static CalculateOrientationConfig GetConfiguration()
            {
                return new CalculateOrientationConfig();
            }
        }
    }
}

namespace SolvaRel.Revit.Extentions.Common.Controls.SortMarkClasses
{
    public static class InstaceTextParametersGetter
    {
        /// <summary>
        /// The named (for "", the first) writable instance parameter of the given spec on the
        /// category's elements, or null.
        /// </summary>
        public static string GetParameter(Document doc, Category cat, string name, ForgeTypeId spec)
        {
            return new FilteredElementCollector(doc).OfCategoryId(cat.Id).WhereElementIsNotElementType().SelectMany(e => e.Parameters)
                .FirstOrDefault(p => !p.IsReadOnly && p.Definition.GetDataType().Equals(spec) && (name == "" || p.Definition.Name == name))?.Definition.Name;
        }
    }
}
