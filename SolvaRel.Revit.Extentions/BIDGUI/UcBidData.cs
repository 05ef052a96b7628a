using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using SolvaRel.ElementExtentions;

namespace SolvaRel.Revit.Extentions.BIDGUI.UserControls
{
    public class DocumentHolder
    {
        public DocumentHolder(UIApplication uiApp)
        {
            UiApp = uiApp;
        }

        public UIApplication UiApp { get; }
        public UIDocument ActiveUiDocument => UiApp.ActiveUIDocument;
    }

    public class BidDataHolder
    {
        public List<ParameterInfo> AllParameters { get; } = new List<ParameterInfo>();
        public List<ParameterInfo> SelectedParameters { get; set; } = new List<ParameterInfo>();
    }

    /// <summary>
    /// Grid of the active document's elements: a row per element that has a category, a column per
    /// selected parameter, each cell the parameter's value text.
    /// </summary>
    public class UcBidData : UserControl
    {
        public DataGridView dataGridView;

        public UcBidData(UIApplication uiApp)
        {
            DocumentHolder = new DocumentHolder(uiApp);
            dataGridView = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                ContextMenuStrip = new ContextMenuStrip(),
            };
            Controls.Add(dataGridView);
            LoadData();
        }

        public DataGridView DataGridView => dataGridView;
        public DocumentHolder DocumentHolder { get; }
        public BidDataHolder BidDataHolder { get; } = new BidDataHolder();
        public string LibraryLocation { get; set; }

        public void LoadData()
        {
            List<Element> elements = new FilteredElementCollector(DocumentHolder.ActiveUiDocument.Document)
                .WhereElementIsNotElementType().Where(e => e.Category != null).ToList();
            if (BidDataHolder.AllParameters.Count == 0)
            {
                foreach (Parameter parameter in elements.SelectMany(e => e.Parameters))
                    AddToAllParametersIfNeeded(parameter.Definition.Name, parameter.StorageType);
                BidDataHolder.SelectedParameters.AddRange(BidDataHolder.AllParameters);
            }
            dataGridView.Rows.Clear();
            dataGridView.Columns.Clear();
            foreach (ParameterInfo parameterInfo in BidDataHolder.SelectedParameters)
                dataGridView.Columns.Add(parameterInfo.Name, parameterInfo.Name);
            foreach (Element element in elements)
                dataGridView.Rows[dataGridView.Rows.Add()].Tag = new ElementInfoCS(element);
            foreach (DataGridViewColumn column in dataGridView.Columns)
                RefreshColumn(column.Name);
        }

        public void AddToAllParametersIfNeeded(string name, StorageType storageType)
        {
            if (!BidDataHolder.AllParameters.Any(p => p.Name == name))
                BidDataHolder.AllParameters.Add(new ParameterInfo(name, storageType));
        }

        public void AddToSelectedParameters(string name)
        {
            if (BidDataHolder.SelectedParameters.Any(p => p.Name == name))
                return;
            BidDataHolder.SelectedParameters.Add(BidDataHolder.AllParameters.First(p => p.Name == name));
            dataGridView.Columns.Add(name, name);
        }

        public void RefreshColumn(string name)
        {
            foreach (DataGridViewRow row in dataGridView.Rows)
                row.Cells[name].Value = GetValueText(((ElementInfoCS)row.Tag).Element.LookupParameter(name));
        }

        public static string GetValueText(Parameter parameter)
        {
            if (parameter == null)
                return null;
            return parameter.StorageType == StorageType.String ? parameter.AsString() : parameter.AsValueString();
        }
    }
}
