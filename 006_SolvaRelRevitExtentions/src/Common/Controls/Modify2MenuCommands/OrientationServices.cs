using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace SolvaRel.Revit.Extentions.Common.Controls.Modify2MenuCommands
{
    public static class OrientationServices
    {
        public static bool SetWriteOrientationMenu(List<Element> els, UIApplication uiApp)
        {
            throw new NotImplementedException();
        }

        public static void CalculateElementOrientation(Element el, OrientationForm.CalculateOrientationConfig config, string paramName)
        {
            throw new NotImplementedException();
        }
    }

    public static class CopyHostElementMarkCommand
    {
        public static bool CopyHostElementMarkGetDataFromDataGridREFACTORED(ref bool selectedColumnIsHostElementMarkColumn, ref Category cat, ref string parameterName, ref List<Element> selectedElements, ref System.Windows.Forms.DataGridView dataGridView, Document doc, StorageType storageType)
        {
            throw new NotImplementedException();
        }
    }

    public class CalculateOrientationForm : System.Windows.Window
    {
    }
}

namespace SolvaRel.Revit.Extentions.Common.Controls.Modify2MenuCommands
{
    public static partial class OrientationForm
    {
        public class CalculateOrientationConfig
        {
            public static CalculateOrientationConfig GetConfiguration()
            {
                throw new NotImplementedException();
            }
        }
    }
}

namespace SolvaRel.Revit.Extentions.Common.Controls.SortMarkClasses
{
    public static class InstaceTextParametersGetter
    {
        public static string GetParameter(Document doc, Category cat, string name, ForgeTypeId spec)
        {
            throw new NotImplementedException();
        }
    }
}
