using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using SolvaRel.Common.Excecutors.AppDomainBasedStatic;
using SolvaRel.ElementExtentions;
using SolvaRel.ElementExtentions.StorageClasses;
using SolvaRel.ElementUtils;
using SolvaRel.Revit.Extentions.BIDGUI.Forms;
using SolvaRel.Revit.Extentions.Forms;

namespace SolvaRel.Revit.Extentions.VB.InsertElements
{
    /// <summary>
    /// Inserts, at each selected element, an instance of the family type chosen in the insert form,
    /// carrying the selected columns' values over from that element.
    /// </summary>
    public class InsertElements
    {
        private readonly UIApplication _uiApp;
        private readonly string _title;
        private readonly string _libraryLocation;

        public InsertElements(UIApplication uiApp, string title, string libraryLocation)
        {
            _uiApp = uiApp;
            _title = title;
            _libraryLocation = libraryLocation;
        }

        public bool Modless { get; set; }
        public bool LeaveSelectedComponents { get; set; }
        public List<ElementInfoCS> SelectedElementsInfo { get; set; }
        public bool HideRelatedElementsTab { get; set; }
        public List<ParameterInfo> ParameterInfoList { get; set; }
        public List<string> SelectedColumnsNames { get; set; }
        public FormBidData FormFromBidData { get; set; }
        public InsertedElementData InsertedElementData { get; } = new InsertedElementData();

        /// <summary>
        /// Shows the insert form; it has no related-elements tab, so showRelatedElements changes nothing.
        /// </summary>
        public void ElementParametersInsert(bool showRelatedElements)
        {
            Document doc = _uiApp.ActiveUIDocument.Document;
            FormElementsBid form = new FormElementsBid { Name = "FormElementsBidInsert", Text = _title };
            form.listBoxTypes.Items.AddRange(new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>()
                .Select(s => new TypeItem(s.FamilyName + ": " + s.Name, s)).ToArray());
            if (Directory.Exists(_libraryLocation))
                form.listBoxTypes.Items.AddRange(Directory.GetFiles(_libraryLocation, "*.rfa").Select(f => new TypeItem(Path.GetFileName(f), f)).ToArray());
            form.buttonInsert.Click += (sender, e) =>
            {
                if (!(form.listBoxTypes.SelectedItem is TypeItem item))
                    return;
                form.Close();
                if (Modless)
                    TaskExecutor.ExecuteTaskModalOrModlessWithExternalEvent(() => Insert(doc, item.Type));
                else
                    Insert(doc, item.Type);
            };
            if (Modless)
                form.Show();
            else
                form.ShowDialog();
        }

        private void Insert(Document doc, object type)
        {
            List<Element> sources = SelectedElementsInfo.Select(i => i.Element).ToList();
            List<Element> inserted = new List<Element>();
            Transaction transaction = new Transaction(doc, _title);
            transaction.Start();
            FamilySymbol symbol = type as FamilySymbol ?? LoadSymbol(doc, (string)type);
            foreach (Element source in sources)
            {
                SelectedElementsInfo info = GetSelectedElementsInfo(source);
                FamilyInstance instance = doc.Create.NewFamilyInstance(info.InsertionPoint, symbol, info.Host, StructuralType.NonStructural);
                if (info.FacingOrientation != null)
                {
                    double angle = Math.Atan2(info.FacingOrientation.Y, info.FacingOrientation.X) - Math.Atan2(instance.FacingOrientation.Y, instance.FacingOrientation.X);
                    XYZ point = info.InsertionPoint;
                    ElementTransformUtils.RotateElement(doc, instance.Id, Line.CreateBound(point, new XYZ(point.X, point.Y, point.Z + 1)), angle);
                }
                foreach (string name in SelectedColumnsNames)
                    CopyValue(source.LookupParameter(name), instance.LookupParameter(name));
                InsertedElementData.AddItem(source, instance);
                inserted.Add(instance);
            }
            transaction.Commit();
            SelectionUtils.SelectElements(_uiApp.ActiveUIDocument, LeaveSelectedComponents ? sources : inserted, false);
            FormFromBidData?.ucBidData.LoadData();
        }

        private static FamilySymbol LoadSymbol(Document doc, string path)
        {
            doc.LoadFamily(path, out Family family);
            return new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>().First(s => s.Family.Id.Equals(family.Id));
        }

        private static SelectedElementsInfo GetSelectedElementsInfo(Element element)
        {
            LocationPoint location = element.Location as LocationPoint;
            FamilyInstance instance = element as FamilyInstance;
            return new SelectedElementsInfo(element.Id, location?.Point, instance?.Host, instance?.FacingOrientation, location?.Rotation ?? 0, instance?.HandOrientation);
        }

        private static void CopyValue(Parameter from, Parameter to)
        {
            if (from == null || to == null || to.IsReadOnly)
                return;
            switch (from.StorageType)
            {
                case StorageType.String: to.Set(from.AsString()); break;
                case StorageType.Integer: to.Set(from.AsInteger()); break;
                case StorageType.Double: to.Set(from.AsDouble()); break;
                case StorageType.ElementId: to.Set(from.AsElementId()); break;
            }
        }

        private class TypeItem
        {
            public TypeItem(string text, object type)
            {
                Text = text;
                Type = type;
            }

            public string Text { get; }
            public object Type { get; }
            public override string ToString() => Text;
        }
    }
}
