/*
 * Adds BIMtree-specific context menu commands to the modeless element browser controller: a
 * configurable orientation calculation, nested type replacement and element insertion.
 * InitController puts the insert item and a separator at the top of the grid menu, hooks the
 * menu's Opening event and then calls InitalizeMenu, which places the other two items next to
 * inherited ones. Each time the menu opens, Grid_Opening reads the current selection to show or
 * enable those items. The orientation and replace clicks run through TaskExecutor, and their task
 * methods wrap model changes in the base class's modeless transaction, committing on success or
 * ending it with the true flag on failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using SolvaRel.ElementExtentions;

using SolvaRel.Common.Excecutors.AppDomainBasedStatic;
using SolvaRel.Revit.Extentions;
using SolvaRel.Revit.Extentions.Common.Controls;
using SolvaRel.Revit.Extentions.Common.Controls.Modify2MenuCommands;
using SolvaRel.Revit.Extentions.Utilities;


using SolvaRel.Utilities;
using SolvaRel.Utilities.Extensions;
using SolvaRel.Revit.Extentions.Common.Controls.Modify2.Controllers;

namespace SolvaRel.BimTree.Controllers
{
    public class BIMTreeController : Modify2CommonCommandsCntrollerModless
    {
        /// <summary>
        /// Created in InitalizeMenu and read by Grid_Opening, so the menu has to be initialized
        /// before the grid menu first opens.
        /// </summary>
        private ToolStripMenuItem menuItemCalculateOrientationConf;
        private ToolStripMenuItem menuItemReplaceNestedType;

        /// <summary>
        /// Besides adding the two items, assigns ReplaceNestedTypeCommand's availability check and
        /// replacement routine to the base class's custom change-value members.
        /// </summary>
        public void InitalizeMenu()
        {
            this.menuItemCalculateOrientationConf = new ToolStripMenuItem();
            this.menuItemCalculateOrientationConf.Name = "menuItemCalculateOrientationConf";
            this.menuItemCalculateOrientationConf.Size = new System.Drawing.Size(203, 22);
            this.menuItemCalculateOrientationConf.Text = Ac.Mui.Localization.GetString("menuItemCalculateOrientationConf");
            this.menuItemCalculateOrientationConf.Click += new System.EventHandler(this.menuItemCalculateOrientationConf_Click);
            // Placed directly after the inherited orientation item, so the configurable variant
            // sits beside it.
            this.AddMenuItemAfterItem(menuItemCalculateOrientationConf, this.menuItemCalculateOrientation);

            this.menuItemReplaceNestedType = ReplaceNestedTypeCommand.GetToolStripItem();
            this.menuItemReplaceNestedType.Click += new System.EventHandler(this.menuItemReplaceNestedType_Click);

            this.ChangeValueCustomSubRoutineCheckAvailability = ReplaceNestedTypeCommand.IsAvailable;
            this.ChangeValueCustomSubRoutine = ReplaceNestedTypeCommand.ReplaceNestedType;
            
            this.AddMenuItemAfterItem(menuItemReplaceNestedType, this.menuItemChangeType);
        }

        public override  void InitController(ref ElementBrowserModify2 elementBrowser)
        {
            base.InitController(ref elementBrowser);
            ToolStripSeparator separator = new ToolStripSeparator();
            separator.Name = "menuItemSeparatorBIMtree";
            this.GridContextMenu.Opening += Grid_Opening;
            // Both inserts use index 0, so the insert-elements item added below ends up first,
            // with this separator right under it.
            this.GridContextMenu.Items.Insert(0, separator );
            ToolStripMenuItem menuItem = new ToolStripMenuItem();
            menuItem.Name = "menuItemInsertElements";
            menuItem.Size = new System.Drawing.Size(203, 22);
            menuItem.Text = Ac.Mui.Localization.GetString("CommandInsertElements");
            menuItem.Click += new System.EventHandler(this.menuItemInsertElements_Click);
            this.GridContextMenu.Items.Insert(0, menuItem);
            // Runs last, after the base controller has built the inherited items that
            // InitalizeMenu positions against.
            this.InitalizeMenu();
        }

        /// <summary>
        /// Recomputes item state on every opening. A mixed-category selection hides the orientation
        /// item and disables replacement. Otherwise both are derived from the selection, and any
        /// exception is ignored so the menu still opens with the previous state.
        /// </summary>
        private void Grid_Opening(object sender, EventArgs e)
        {
            try
            {
                List<Element> els = this._elementBrowser.GetSelectedElements();
                ElementId catId = null;

                if (!IsElementsOfSingleCategory(els ,ref catId ))
                    {
                        this.menuItemCalculateOrientationConf.Visible = false;
                        menuItemReplaceNestedType.Enabled = false;
                        return;
                    }
                else
                {
                    
                    // For example, selecting one wall row checks the orientation menu against
                    // every element of that category, matching what the click task will process.
                    if (els.Count == 1)
                        {
                            els = this._elementBrowser.GetAllElementsAsElementsForCategory(catId.IntOrLong());
                        }

                    this.menuItemCalculateOrientationConf.Visible = OrientationServices.SetWriteOrientationMenu(els, this._elementBrowser.uiApp);
                    List<DataGridViewColumn> selectedColumns = this._elementBrowser.GetSelectedColumns();
                    // Replacement needs exactly one target column, whose name is passed to
                    // IsAvailable.
                    if (selectedColumns.Count == 1)
                    {
                        this.menuItemReplaceNestedType.Enabled = ReplaceNestedTypeCommand.IsAvailable(els, selectedColumns[0].Name);
                    }
                    else
                    {
                        this.menuItemReplaceNestedType.Enabled = false;
                    }
                }
            }
            catch
            {
            }
        }

        private void menuItemCalculateOrientationConf_Click(object sender, EventArgs e)
        {
            SolvaRel.Common.Excecutors.AppDomainBasedStatic.TaskExecutor.ExecuteTaskModalOrModless(() =>
            {
                menuItemCalculateOrientationConf_ClickTask(sender, e);
            });
        }

        /// <summary>
        /// Gets the target parameter and elements from the grid. If the selected column is the host
        /// mark column, it starts a transaction early and uses a text instance parameter of the
        /// category instead. It then shows the configuration dialog and, on OK, writes each
        /// element's orientation and refreshes that column.
        /// </summary>
        public void menuItemCalculateOrientationConf_ClickTask(object sender, EventArgs e)
        {
            Document doc = this._elementBrowser.uiApp.ActiveUIDocument.Document;

            // PRIMARY PARAMETER

            string parameterName = null;

            List<Element> selectedElements = null;

            DataGridView dataGridView = this._elementBrowser.bidBrowser.DataGridView;

            bool selectedColumnIsHostElementMarkColumn = false;
            Category cat = null;

            // A false result means the grid selection gave no usable data. No transaction has been
            // started yet, so returning directly is enough.
            if (!CopyHostElementMarkCommand.CopyHostElementMarkGetDataFromDataGridREFACTORED(ref selectedColumnIsHostElementMarkColumn, ref cat, ref parameterName, ref selectedElements, ref dataGridView, doc, StorageType.String))
                return;

            bool isTransactionInProgress = false;
            if (selectedColumnIsHostElementMarkColumn)
            {
                this.StartTransactionForModeless(Ac.Mui.Localization.GetString("menuItemCalculateOrientationConf"));
                isTransactionInProgress = true;
                // An empty or whitespace result leads to the early exit below, which ends the
                // transaction just opened.
                parameterName = SolvaRel.Revit.Extentions.Common.Controls.SortMarkClasses.InstaceTextParametersGetter.GetParameter(doc, cat, "", Autodesk.Revit.DB.SpecTypeId.String.Text);
            }

            if (string.IsNullOrWhiteSpace(parameterName)) { this.CommitModelessTransaction(true); return; }

            if (selectedElements.Count == 1) //then get elements of category
                selectedElements = this._elementBrowser.GetAllElementsAsElementsForCategory(cat.Id.IntOrLong());

            Transform transform = Transform.Identity;
            Document clickedDoc = dataGridView.SelectedCells[0].OwningRow.GetRowLinkedmodelPath(ref doc, ref transform);

            // The same configuration object is set as the dialog's DataContext and later passed to
            // each orientation calculation.
            OrientationForm.CalculateOrientationConfig c = OrientationForm.CalculateOrientationConfig.GetConfiguration();

            CalculateOrientationForm form = new CalculateOrientationForm();
            form.Title = Ac.Mui.Localization.GetString("menuItemCalculateOrientationConf");
            form.DataContext = c;

            // False means the dialog was cancelled, which ends any transaction already started on
            // the host mark path.
            if (form.ShowDialog().Value)
            {
                try
                {
                    // Started here only when the host mark path did not already open one, so
                    // exactly one transaction is active during the writes.
                    if (!isTransactionInProgress) this.StartTransactionForModeless(Ac.Mui.Localization.GetString("menuItemCalculateOrientationConf"));


                    // An exception in the loop or the refresh rolls back every value written and
                    // is shown to the user; the finally block then has nothing left to commit.
                    foreach (Element e1 in selectedElements)
                    {
                        OrientationServices.CalculateElementOrientation(e1, c, parameterName);

                    }

                    this._elementBrowser.AddToAllParametersIfNeeded(parameterName, selectedElements);
                    this._elementBrowser.AddToSelectedParameters(parameterName);
                    this._elementBrowser.RefreshDataLIGHT(parameterName);
                }
                catch (Exception ex)
                {
                    this.CommitModelessTransaction(true);
                    System.Windows.Forms.MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                   this.CommitModelessTransaction();
                }
            }
            else
            {
                this.CommitModelessTransaction(true); return;

            }
        }

        private void menuItemReplaceNestedType_Click(object sender, EventArgs e)
        {
            SolvaRel.Common.Excecutors.AppDomainBasedStatic.TaskExecutor.ExecuteTaskModalOrModless(() =>
            {
                menuItemReplaceNestedType_ClickTask(sender, e);
            });
        }

        /// <summary>
        /// Opens the transaction before calling ReplaceNestedType. On failure it ends the
        /// transaction with the true flag before rethrowing, so no transaction stays open; on
        /// success it commits normally.
        /// </summary>
        public void menuItemReplaceNestedType_ClickTask(object sender, EventArgs e)
        {
            this.StartTransactionForModeless(this.menuItemCalculateOrientationConf.Name);
            try
            {
                SolvaRel.Revit.Extentions.Common.Controls.Modify2MenuCommands.ReplaceNestedTypeCommand.ReplaceNestedType(this._elementBrowser.uiApp, this._elementBrowser.bidBrowser.DataGridView);
            }
            catch
            {
                this.CommitModelessTransaction(true);
                throw;
            }
            this.CommitModelessTransaction();
        }


        /// <summary>
        /// Runs directly on the UI thread rather than through TaskExecutor. All grid rows must
        /// belong to one category, and a null category list gets the same message.
        /// </summary>
        private void menuItemInsertElements_Click(object sender, EventArgs e)
        {
            List<ElementInfoCS> list = _elementBrowser.GetGridViewElementInfos();
            List<string> catNames = ElementInfoCS.GetCategories(list);
            if (catNames == null || catNames.Count != 1)
            {
                MessageBoxUtilities.ShowMessage("messageMultipleCategoriesSelected", MessageBoxIcon.Exclamation);
            }
            else
            {
                // Selects the listed elements in the active document and leaves them selected for
                // the insert operation.
                ElementInfoCS.SelectElements(_elementBrowser.uiApp.ActiveUIDocument, list, leaveSelected: true);
                List<ParameterInfo> parameterInfos = _elementBrowser.LoadSelectedParameters();
                
                // Example: cells selected in columns Mark, Mark and Comments give Mark and
                // Comments once each. The loop below then keeps only names that match a loaded
                // parameter, in selection order.
                List<string> selectColumnsNames = 
                    DgvUtils.GetDataGridViewCells(_elementBrowser.bidBrowser.dataGridView.SelectedCells)
                    .Select(item => item.OwningColumn.Name)
                    .Distinct()
                    .ToList();
                
                List<string> colNamesFormatted = new List<string>();
                List<ParameterInfo> allCols = _elementBrowser.LoadSelectedParameters();
                foreach (string colName in selectColumnsNames)
                {
                    foreach (ParameterInfo item in allCols)
                    {
                        if (item.Name == colName)
                        {
                            colNamesFormatted.Add(colName);
                            break;
                        }
                    }
                }

                // The browser's form is passed as MODIFY2_TEST; if it is another form type, the
                // as-cast passes null.
                Core.InsertElementsExternal(list, parameterInfos, colNamesFormatted, _elementBrowser.FindForm() as MODIFY2_TEST, _elementBrowser.uiApp);

            }
        }
    }
}
