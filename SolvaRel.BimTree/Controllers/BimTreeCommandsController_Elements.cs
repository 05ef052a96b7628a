/*
 * Adds an Insert Elements command to the bid data grid's command manager and context menu, both
 * keyed by the same GlobalConstants name. When run, it activates an already open
 * FormElementsBidInsert window if there is one. Otherwise it gathers the grid's element rows,
 * requires them to share one category, selects them in Revit and configures an InsertElements
 * operation with the selected parameter columns. The insert itself goes to TaskExecutor with an
 * external event, while the gathering steps run on the calling thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SolvaRel.ElementUtils;
using SolvaRel.ElementExtentions;
using SolvaRel.Revit.Extentions;
using SolvaRel.Revit.Extentions.BIDGUI.CommandsController;
using SolvaRel.Revit.Extentions.BIDGUI.UserControls;
using SolvaRel.Revit.Extentions.BIDGUI.Utils;
using SolvaRel.Revit.Extentions.BIDGUI.Forms;
using SolvaRel.Revit.Extentions.VB.InsertElements;
using SolvaRel.Revit.Extentions.Utilities;
using SolvaRel.Utilities;
using SolvaRel.Revit.Extentions.BIDGUI.CommandManager;

namespace SolvaRel.BimTree.Controllers
{
    /// <summary>
    /// Extends the base bid data elements controller only with the insert command; both
    /// constructors defer entirely to the base.
    /// </summary>
    public class BimTreeCommandsController_Elements : BidDataCommandsController_Elements
    {
        public BimTreeCommandsController_Elements(UcBidData bidData)
            : base(bidData)
        {
        }
        public BimTreeCommandsController_Elements()
            : base()
        {
        }

        public override void AddCommandsToCommandManager()
        {
            base.AddCommandsToCommandManager();
            // The command key matches the Name of the menu item created in CreateContextMenuItems.
            this._commandManager.Commands.Add(new Command(GlobalConstants.menuItemInsertElements, new Command.ExecuteHandler(this.menuItemInsertElements_Click), null));
        }

        public override void CreateContextMenuItems()
        {
            base.CreateContextMenuItems();
            ToolStripMenuItem toolStripMenuItem = CreateToolStripMenuItem(GlobalConstants.menuItemInsertElements, GlobalConstants.menuItemInsertElements, "CommandInsertElements");
            // Stored under the item's Name, the same constant used as the command key.
            this._contextMenuItems.Add(toolStripMenuItem.Name, toolStripMenuItem);
        }

        public void menuItemInsertElements_Click(object sender, EventArgs e)
        {
            this.menuItemInsertElements_Click_Task(sender, e);
        }

        /// <summary>
        /// Only one insert form is allowed at a time: an open one is brought forward instead of
        /// starting a second insert.
        /// </summary>
        public void menuItemInsertElements_Click_Task(object sender, EventArgs e)
        {
            try
            {
                Form formBidInsert = FormUtilities.GetFormOpen("FormElementsBidInsert");
                if (formBidInsert != null)
                {
                    FormUtilities.ActivateForm(formBidInsert);
                    return;
                }

                List<ElementInfoCS> elementInfos = BidDataUtils.GetGridViewRowsElementInfos(base.BidData.dataGridView);
                // No rows or no categories ends the command without a message; only several
                // categories trigger one.
                if (elementInfos != null && elementInfos.Count > 0)
                {
                    List<string> catNames = ElementInfoCS.GetCategories(elementInfos);
                    if (catNames != null && catNames.Count > 0)
                    {
                        if (catNames.Count > 1)
                        {
                            MessageBoxUtilities.ShowMessage("messageMultipleCategoriesSelected", MessageBoxIcon.Exclamation);
                            return;
                        }

                        SelectionUtils.SelectElements(base.BidData.DocumentHolder.ActiveUiDocument, BidDataUtils.GetGridViewRowsElements(base.BidData.dataGridView),true);

                        // Distinct column names of the selected cells, filtered below to those in
                        // the browser's selected parameters, with selection order kept.
                        List<string> selectColumnsNames = (from item in SolvaRel.Utilities.DgvUtils.GetDataGridViewCells(base.BidData.dataGridView.SelectedCells) select item.OwningColumn.Name).Distinct().ToList();

                        List<string> colNamesFormatted = new List<string>();
                        foreach (string columnName in selectColumnsNames)
                        {
                            foreach (ParameterInfo parameterInfo in base.BidData.BidDataHolder.SelectedParameters)
                            {
                                if (parameterInfo.Name == columnName)
                                {
                                    colNamesFormatted.Add(columnName);
                                    break;
                                }
                            }
                        }

                        InsertElements insertElements = new InsertElements(base.BidData.DocumentHolder.UiApp, Ac.Mui.Localization.GetString("CommandInsertElements"), base.BidData.LibraryLocation);
                        // Configured as modeless with the related-elements tab hidden. It receives
                        // the element infos, parameter list and filtered column names gathered
                        // above.
                        insertElements.Modless = true;
                        insertElements.LeaveSelectedComponents = true;

                        insertElements.SelectedElementsInfo = elementInfos;
                        insertElements.HideRelatedElementsTab = true;
                        insertElements.ParameterInfoList = base.BidData.BidDataHolder.SelectedParameters;
                        insertElements.SelectedColumnsNames = colNamesFormatted;
                        insertElements.FormFromBidData = base.BidData.FindForm() as FormBidData;
                        // Runs the insert through a Revit external event, the usual way to change
                        // the model from a modeless window. The catch below shows exceptions
                        // raised during the gathering steps.
                        SolvaRel.Common.Excecutors.AppDomainBasedStatic.TaskExecutor.ExecuteTaskModalOrModlessWithExternalEvent(() =>
                        {
                            insertElements.ElementParametersInsert(false);
                        });
                       
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
