using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using SolvaRel.ElementExtentions;
using SolvaRel.Revit.Extentions.BIDGUI.UserControls;
using SolvaRel.Revit.Extentions.BIDGUI.Utils;

namespace SolvaRel.Revit.Extentions.Common.Controls
{
    /// <summary>
    /// The element browser: the element grid and what the menu commands ask of it.
    /// </summary>
    public class ElementBrowserModify2 : UserControl
    {
        public UcBidData bidBrowser;
        public UIApplication uiApp;

        public ElementBrowserModify2(UIApplication uiApp)
        {
            this.uiApp = uiApp;
            bidBrowser = new UcBidData(uiApp) { Dock = DockStyle.Fill };
            Controls.Add(bidBrowser);
        }

        public List<Element> GetSelectedElements() => BidDataUtils.GetGridViewRowsElements(bidBrowser.dataGridView);

        public List<ElementInfoCS> GetGridViewElementInfos() => BidDataUtils.GetGridViewRowsElementInfos(bidBrowser.dataGridView);

        public List<Element> GetAllElementsAsElementsForCategory(long categoryId)
        {
            return new FilteredElementCollector(uiApp.ActiveUIDocument.Document).WhereElementIsNotElementType()
                .OfCategoryId(new ElementId(categoryId)).ToElements().ToList();
        }

        public List<DataGridViewColumn> GetSelectedColumns() => BidDataUtils.GetSelectedColumns(bidBrowser.dataGridView);

        public void AddToAllParametersIfNeeded(string name, List<Element> els)
        {
            Parameter parameter = els.Select(e => e.LookupParameter(name)).FirstOrDefault(p => p != null);
            bidBrowser.AddToAllParametersIfNeeded(name, parameter?.StorageType ?? StorageType.None);
        }

        public void AddToSelectedParameters(string name) => bidBrowser.AddToSelectedParameters(name);

        public void RefreshDataLIGHT(string name) => bidBrowser.RefreshColumn(name);

        public List<ParameterInfo> LoadSelectedParameters() => bidBrowser.BidDataHolder.SelectedParameters;
    }

    public class MODIFY2_TEST : Form
    {
        public ElementBrowserModify2 elementBrowser;

        public MODIFY2_TEST(UIApplication uiApp)
        {
            Name = nameof(MODIFY2_TEST);
            Width = 900;
            Height = 500;
            elementBrowser = new ElementBrowserModify2(uiApp) { Dock = DockStyle.Fill };
            Controls.Add(elementBrowser);
        }
    }
}
