using System;
using System.Windows.Controls;
using System.Windows.Input;

namespace SolvaRel.Common.ExtensionMethods
{
    public static class DataGridExtensions
    {
        /// <summary>
        /// A letter key selects the next row, after the selected one, whose text starts with that
        /// letter, and scrolls it into view.
        /// </summary>
        public static void SelectRowByKeyPress(this DataGrid dataGrid, Key key)
        {
            if (key < Key.A || key > Key.Z)
                return;
            string letter = key.ToString();
            int count = dataGrid.Items.Count;
            for (int step = 1; step <= count; step++)
            {
                object item = dataGrid.Items[(dataGrid.SelectedIndex + step + count) % count];
                if (item != null && item.ToString().StartsWith(letter, StringComparison.OrdinalIgnoreCase))
                {
                    dataGrid.SelectedItem = item;
                    dataGrid.ScrollIntoView(item);
                    return;
                }
            }
        }
    }
}
