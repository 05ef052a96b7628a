using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace SolvaRel.Revit.Extentions.Common.Controls.Modify2MenuCommands
{
    public static class ReplaceNestedTypeCommand
    {
        public static ToolStripMenuItem GetToolStripItem()
        {
            return new ToolStripMenuItem(Ac.Mui.Localization.GetString("menuItemReplaceNestedType")) { Name = "menuItemReplaceNestedType" };
        }

        /// <summary>
        /// True when every element has the parameter and it holds the id of a family type.
        /// </summary>
        public static bool IsAvailable(List<Element> els, string paramName)
        {
            return els.Count > 0 && els.All(e => e.LookupParameter(paramName) is Parameter p && p.StorageType == StorageType.ElementId && e.Document.GetElement(p.AsElementId()) is FamilySymbol);
        }

        public static void ReplaceNestedType(UIApplication uiApp, DataGridView dgv)
        {
            throw new NotImplementedException();
        }
    }
}
