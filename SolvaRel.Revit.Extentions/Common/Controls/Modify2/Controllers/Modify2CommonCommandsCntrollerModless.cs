using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using SolvaRel.ElementExtentions;
using SolvaRel.ElementUtils;
using SolvaRel.Revit.Extentions.BIDGUI.UserControls;

namespace SolvaRel.Revit.Extentions.Common.Controls.Modify2.Controllers
{
    /// <summary>
    /// Commands of the element browser's grid, run from a modeless form: the grid's context menu,
    /// transactions, and the writing of edited cells to their parameters.
    /// </summary>
    public class Modify2CommonCommandsCntrollerModless
    {
        protected ElementBrowserModify2 _elementBrowser;
        protected ToolStripMenuItem menuItemCalculateOrientation;
        protected ToolStripMenuItem menuItemChangeType;
        private Transaction _transaction;

        /// <summary>
        /// When set and true for the selected elements and the edited column, an edited cell runs
        /// ChangeValueCustomSubRoutine instead of writing the typed text.
        /// </summary>
        public Func<List<Element>, string, bool> ChangeValueCustomSubRoutineCheckAvailability;
        public Action<UIApplication, DataGridView> ChangeValueCustomSubRoutine;

        protected ContextMenuStrip GridContextMenu => _elementBrowser.bidBrowser.dataGridView.ContextMenuStrip;

        public virtual void InitController(ref ElementBrowserModify2 elementBrowser)
        {
            _elementBrowser = elementBrowser;
            menuItemCalculateOrientation = new ToolStripMenuItem { Name = "menuItemCalculateOrientation", Visible = false };
            menuItemChangeType = new ToolStripMenuItem { Name = "menuItemChangeType", Visible = false };
            GridContextMenu.Items.Add(menuItemCalculateOrientation);
            GridContextMenu.Items.Add(menuItemChangeType);
            _elementBrowser.bidBrowser.dataGridView.CellValueChanged += DataGridView_CellValueChanged;
        }

        protected void AddMenuItemAfterItem(ToolStripItem item, ToolStripItem after)
        {
            GridContextMenu.Items.Insert(GridContextMenu.Items.IndexOf(after) + 1, item);
        }

        protected bool IsElementsOfSingleCategory(List<Element> els, ref ElementId catId)
        {
            Category category = els.GetSingleCategory();
            if (category == null)
                return false;
            catId = category.Id;
            return true;
        }

        protected void StartTransactionForModeless(string name)
        {
            _transaction = new Transaction(_elementBrowser.uiApp.ActiveUIDocument.Document, name);
            _transaction.Start();
        }

        /// <summary>
        /// Commits the open transaction, or with rollBack keeps nothing of it; does nothing when none is open.
        /// </summary>
        protected void CommitModelessTransaction(bool rollBack = false)
        {
            if (_transaction == null)
                return;
            if (rollBack)
                _transaction.RollBack();
            else
                _transaction.Commit();
            _transaction = null;
        }

        private void DataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            DataGridView dataGridView = _elementBrowser.bidBrowser.dataGridView;
            string parameterName = dataGridView.Columns[e.ColumnIndex].Name;
            string text = Convert.ToString(dataGridView[e.ColumnIndex, e.RowIndex].Value);
            Parameter parameter = ((ElementInfoCS)dataGridView.Rows[e.RowIndex].Tag).Element.LookupParameter(parameterName);
            // A refresh writes the value the parameter already has; only a real edit goes on.
            if (parameter == null || text == UcBidData.GetValueText(parameter))
                return;
            try
            {
                StartTransactionForModeless(parameterName);
                if (ChangeValueCustomSubRoutineCheckAvailability != null && ChangeValueCustomSubRoutineCheckAvailability(_elementBrowser.GetSelectedElements(), parameterName))
                    ChangeValueCustomSubRoutine(_elementBrowser.uiApp, dataGridView);
                else if (!parameter.IsReadOnly)
                    _ = parameter.StorageType == StorageType.String ? parameter.Set(text) : parameter.SetValueString(text);
                CommitModelessTransaction();
            }
            catch
            {
                CommitModelessTransaction(true);
            }
            _elementBrowser.RefreshDataLIGHT(parameterName);
        }
    }
}
