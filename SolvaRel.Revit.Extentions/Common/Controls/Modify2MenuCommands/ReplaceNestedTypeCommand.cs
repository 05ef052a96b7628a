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

        /// <summary>
        /// Asks, from a modal list of the family types of the current value's category, for the type
        /// that the one selected column's parameter gets on every selected row's element, inside the
        /// caller's transaction; Cancel changes nothing.
        /// </summary>
        public static void ReplaceNestedType(UIApplication uiApp, DataGridView dgv)
        {
            List<Element> els = BIDGUI.Utils.BidDataUtils.GetGridViewRowsElements(dgv);
            List<string> columns = BIDGUI.Utils.BidDataUtils.GetSelectedColumns(dgv).Select(c => c.Name).ToList();
            if (columns.Count != 1 || !IsAvailable(els, columns[0]))
                return;
            Document doc = uiApp.ActiveUIDocument.Document;
            Category category = doc.GetElement(els[0].LookupParameter(columns[0]).AsElementId()).Category;
            List<FamilySymbol> candidates = new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>()
                .Where(s => s.Category != null && s.Category.Id.Equals(category.Id)).ToList();
            using (Form form = new Form { Name = "FormReplaceNestedType", Text = GetToolStripItem().Text, Width = 350, Height = 350 })
            {
                ListBox list = new ListBox { Name = "listBoxTypes", Dock = DockStyle.Fill };
                list.Items.AddRange(candidates.Select(s => s.FamilyName + ": " + s.Name).ToArray());
                Button ok = new Button { Name = "buttonOk", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                Button cancel = new Button { Name = "buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
                form.Controls.AddRange(new Control[] { list, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK || list.SelectedIndex < 0)
                    return;
                foreach (Element el in els)
                    el.LookupParameter(columns[0]).Set(candidates[list.SelectedIndex].Id);
            }
            ((BIDGUI.UserControls.UcBidData)dgv.Parent).RefreshColumn(columns[0]);
        }
    }
}
