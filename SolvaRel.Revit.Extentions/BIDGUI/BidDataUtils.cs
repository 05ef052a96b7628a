using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using SolvaRel.ElementExtentions;

namespace SolvaRel.Revit.Extentions.BIDGUI.Utils
{
    public static class BidDataUtils
    {
        /// <summary>
        /// The elements of the rows that hold a selected cell, each once, in row order.
        /// </summary>
        public static List<ElementInfoCS> GetGridViewRowsElementInfos(DataGridView dataGridView)
        {
            return SolvaRel.Utilities.DgvUtils.GetDataGridViewCells(dataGridView.SelectedCells).Select(c => c.OwningRow).Distinct()
                .OrderBy(r => r.Index).Select(r => (ElementInfoCS)r.Tag).ToList();
        }

        public static List<Element> GetGridViewRowsElements(DataGridView dataGridView)
        {
            return GetGridViewRowsElementInfos(dataGridView).Select(i => i.Element).ToList();
        }

        public static List<DataGridViewColumn> GetSelectedColumns(DataGridView dataGridView)
        {
            return SolvaRel.Utilities.DgvUtils.GetDataGridViewCells(dataGridView.SelectedCells).Select(c => c.OwningColumn).Distinct().ToList();
        }
    }
}
