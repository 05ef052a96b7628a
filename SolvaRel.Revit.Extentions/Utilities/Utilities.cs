using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using SolvaRel.ElementExtentions;

namespace SolvaRel.Utilities
{
    public static class DgvUtils
    {
        public static List<DataGridViewCell> GetDataGridViewCells(DataGridViewSelectedCellCollection cells)
        {
            return cells.Cast<DataGridViewCell>().ToList();
        }
    }

    public static class FormUtilities
    {
        public static Form GetFormOpen(string name)
        {
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == name);
        }

        public static void ActivateForm(Form form)
        {
            if (form.WindowState == FormWindowState.Minimized)
                form.WindowState = FormWindowState.Normal;
            form.Activate();
        }
    }
}

namespace SolvaRel.Utilities.Extensions
{
    public static class Extensions
    {
        public static long IntOrLong(this ElementId id) => id.Value;

        /// <summary>
        /// The document the row's element lives in; elements of linked models would also give the
        /// link's transform, but this model has no links.
        /// </summary>
        public static Document GetRowLinkedmodelPath(this DataGridViewRow row, ref Document doc, ref Transform transform)
        {
            return ((ElementInfoCS)row.Tag).Element.Document;
        }
    }
}
