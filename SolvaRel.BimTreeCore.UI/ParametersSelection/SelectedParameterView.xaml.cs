/*
 * Two data grids pass each previewed key press to the SelectRowByKeyPress extension. Both handlers
 * do the same work and quietly discard any exception it throws.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using SolvaRel.Common.ExtensionMethods;

namespace SolvaRel.BimTreeCore.UI.ParametersSelection
{
    public partial class SelectedParameterView : UserControl
    {
        public SelectedParameterView()
        {
            InitializeComponent();
        }

        private void AvailableParametersDatagrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Any exception from the selection is caught and dropped, so a failed lookup never
            // breaks keyboard input in the grid.
            try
            {
                // If the sender is not a DataGrid, this gives null and nothing is done. The key is
                // not marked handled, so it keeps routing either way.
                var dataGrid = sender as DataGrid;
                if (dataGrid != null)
                {
                    dataGrid.SelectRowByKeyPress(e.Key);
                }
            }
            catch (Exception) { }
        }

        private void SelectedParametersDatagrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                var dataGrid = sender as DataGrid;
                if (dataGrid != null)
                {
                    dataGrid.SelectRowByKeyPress(e.Key);
                }
            }
            catch (Exception) { }
        }       
    }
}
