// Stand-in for the Revit API (Autodesk.Revit.DB): a plain in-memory model, so the add-in runs without Revit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public ElementId(long value) { Value = value; }
        public long Value { get; }
        public static ElementId InvalidElementId { get; } = new ElementId(-1);
        public override bool Equals(object obj) => obj is ElementId other && other.Value == Value;
        public override int GetHashCode() => Value.GetHashCode();
        public override string ToString() => Value.ToString();
    }

    public enum StorageType { None, Integer, Double, String, ElementId }

    public class ForgeTypeId
    {
        public ForgeTypeId(string typeId) { TypeId = typeId; }
        public string TypeId { get; }
        public override bool Equals(object obj) => obj is ForgeTypeId other && other.TypeId == TypeId;
        public override int GetHashCode() => TypeId.GetHashCode();
    }

    public static class SpecTypeId
    {
        public static class String
        {
            public static ForgeTypeId Text { get; } = new ForgeTypeId("autodesk.spec:spec.string-2.0.0");
        }
    }

    public class Category
    {
        public Category(ElementId id, string name) { Id = id; Name = name; }
        public ElementId Id { get; }
        public string Name { get; }
    }

    public class Definition
    {
        private readonly ForgeTypeId _dataType;
        public Definition(string name, ForgeTypeId dataType) { Name = name; _dataType = dataType; }
        public string Name { get; }
        public ForgeTypeId GetDataType() => _dataType;
    }

    public class Parameter
    {
        private object _value;

        public Parameter(Element element, string name, StorageType storageType, object value, bool isReadOnly = false)
        {
            Element = element;
            StorageType = storageType;
            Definition = new Definition(name, storageType == StorageType.String ? SpecTypeId.String.Text : new ForgeTypeId(storageType.ToString()));
            IsReadOnly = isReadOnly;
            _value = value;
            element.Parameters.Add(this);
        }

        public Element Element { get; }
        public Definition Definition { get; }
        public StorageType StorageType { get; }
        public bool IsReadOnly { get; }

        public string AsString() => StorageType == StorageType.String ? (string)_value : null;
        public int AsInteger() => StorageType == StorageType.Integer ? Convert.ToInt32(_value) : 0;
        public double AsDouble() => StorageType == StorageType.Double ? Convert.ToDouble(_value) : 0;
        public ElementId AsElementId() => StorageType == StorageType.ElementId ? (ElementId)_value : ElementId.InvalidElementId;

        public string AsValueString()
        {
            if (StorageType == StorageType.ElementId)
                return Element.Document.GetElement(AsElementId())?.Name;
            return Convert.ToString(_value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public bool Set(string value) => SetValue(StorageType.String, value);
        public bool Set(int value) => SetValue(StorageType.Integer, value);
        public bool Set(double value) => SetValue(StorageType.Double, value);
        public bool Set(ElementId value) => SetValue(StorageType.ElementId, value);

        public bool SetValueString(string text)
        {
            if (StorageType == StorageType.Integer)
                return int.TryParse(text, out int i) && Set(i);
            if (StorageType == StorageType.Double)
                return double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double d) && Set(d);
            return false;
        }

        private bool SetValue(StorageType storageType, object value)
        {
            if (IsReadOnly)
                throw new InvalidOperationException("The parameter is read-only.");
            if (storageType != StorageType)
                return false;
            object old = _value;
            Element.Document.Change(() => _value = old);
            _value = value;
            return true;
        }
    }

    public abstract class Location { }

    public class LocationPoint : Location
    {
        public LocationPoint(XYZ point, double rotation = 0) { Point = point; Rotation = rotation; }
        public XYZ Point { get; }
        public double Rotation { get; set; }
    }

    public class Element
    {
        public Element(Document document, string name, Category category)
        {
            Document = document;
            Name = name;
            Category = category;
            Id = document.Add(this);
        }

        public ElementId Id { get; }
        public string UniqueId => "stand-in-" + Id;
        public string Name { get; }
        public Category Category { get; }
        public Document Document { get; }
        public List<Parameter> Parameters { get; } = new List<Parameter>();
        public Location Location { get; set; }

        public Parameter LookupParameter(string name) => Parameters.FirstOrDefault(p => p.Definition.Name == name);
    }

    public class ElementType : Element
    {
        public ElementType(Document document, string name, Category category) : base(document, name, category) { }
    }

    public class Family : Element
    {
        public Family(Document document, string name, Category category) : base(document, name, category) { }
    }

    public class FamilySymbol : ElementType
    {
        public FamilySymbol(Family family, string name, Category category) : base(family.Document, name, category) { Family = family; }
        public Family Family { get; }
        public string FamilyName => Family.Name;
    }

    public class FamilyInstance : Element
    {
        public FamilyInstance(FamilySymbol symbol, XYZ point, Element host) : base(symbol.Document, symbol.Name, symbol.Category)
        {
            Symbol = symbol;
            Host = host;
            Location = new LocationPoint(point);
        }

        public FamilySymbol Symbol { get; }
        public Element Host { get; }
        public XYZ FacingOrientation { get; set; } = new XYZ(0, 1, 0);
        public XYZ HandOrientation { get; set; } = new XYZ(1, 0, 0);
    }

    public class Document
    {
        private readonly List<Element> _elements = new List<Element>();
        private List<Action> _undo;

        public Document() { Create = new Creation.Document(this); }

        public Creation.Document Create { get; }
        internal IEnumerable<Element> Elements => _elements;

        internal ElementId Add(Element element)
        {
            _elements.Add(element);
            return new ElementId(_elements.Count);
        }

        public Element GetElement(ElementId id) => _elements.FirstOrDefault(e => e.Id.Equals(id));

        public bool LoadFamily(string filename, out Family family)
        {
            string name = System.IO.Path.GetFileNameWithoutExtension(filename);
            family = null;
            if (!System.IO.File.Exists(filename))
                return false;
            ChangeByAdding();
            family = new Family(this, name, null);
            new FamilySymbol(family, name, new Category(new ElementId(-2000151), "Generic Models"));
            return true;
        }

        // Revit refuses any change outside a started transaction; the change's undo is kept for RollBack.
        internal void Change(Action undo)
        {
            if (_undo == null)
                throw new InvalidOperationException("Attempt to modify the model outside of transaction.");
            _undo.Add(undo);
        }

        internal void ChangeByAdding()
        {
            int count = _elements.Count;
            Change(() => _elements.RemoveRange(count, _elements.Count - count));
        }

        internal void StartTransaction()
        {
            if (_undo != null)
                throw new InvalidOperationException("A transaction is already open.");
            _undo = new List<Action>();
        }

        internal void EndTransaction(bool rollBack)
        {
            if (rollBack)
                for (int i = _undo.Count - 1; i >= 0; i--) _undo[i]();
            _undo = null;
        }
    }

    public enum TransactionStatus { Uninitialized, Started, Committed, RolledBack }

    public class Transaction
    {
        private readonly Document _document;
        private TransactionStatus _status;

        public Transaction(Document document, string name) { _document = document; }

        public TransactionStatus Start() { _document.StartTransaction(); return _status = TransactionStatus.Started; }
        public TransactionStatus Commit() => End(false, TransactionStatus.Committed);
        public TransactionStatus RollBack() => End(true, TransactionStatus.RolledBack);

        private TransactionStatus End(bool rollBack, TransactionStatus status)
        {
            if (_status != TransactionStatus.Started)
                throw new InvalidOperationException("The transaction has not been started.");
            _document.EndTransaction(rollBack);
            return _status = status;
        }
    }

    public class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> _elements;

        public FilteredElementCollector(Document document) { _elements = document.Elements; }

        public FilteredElementCollector OfClass(Type type) { _elements = _elements.Where(type.IsInstanceOfType); return this; }
        public FilteredElementCollector OfCategoryId(ElementId id) { _elements = _elements.Where(e => e.Category != null && e.Category.Id.Equals(id)); return this; }
        public FilteredElementCollector WhereElementIsNotElementType() { _elements = _elements.Where(e => !(e is ElementType)); return this; }
        public IList<Element> ToElements() => _elements.ToList();
        public IEnumerator<Element> GetEnumerator() => _elements.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class XYZ
    {
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public bool IsAlmostEqualTo(XYZ other) => Math.Abs(X - other.X) < 1e-9 && Math.Abs(Y - other.Y) < 1e-9 && Math.Abs(Z - other.Z) < 1e-9;
        public override string ToString() => FormattableString.Invariant($"({X}, {Y}, {Z})");
    }

    public class Curve
    {
        private readonly XYZ[] _ends;
        protected Curve(XYZ start, XYZ end) { _ends = new[] { start, end }; }
        public XYZ GetEndPoint(int index) => _ends[index];
    }

    public class Line : Curve
    {
        private Line(XYZ start, XYZ end) : base(start, end) { }
        public static Line CreateBound(XYZ start, XYZ end) => new Line(start, end);
    }

    public static class ElementTransformUtils
    {
        /// <summary>
        /// Turns a family instance about a vertical axis through its own point.
        /// </summary>
        public static void RotateElement(Document document, ElementId elementId, Line axis, double angle)
        {
            var instance = (FamilyInstance)document.GetElement(elementId);
            var location = (LocationPoint)instance.Location;
            XYZ facing = instance.FacingOrientation, hand = instance.HandOrientation;
            double rotation = location.Rotation;
            document.Change(() => { instance.FacingOrientation = facing; instance.HandOrientation = hand; location.Rotation = rotation; });
            instance.FacingOrientation = Rotate(facing, angle);
            instance.HandOrientation = Rotate(hand, angle);
            location.Rotation = rotation + angle;
        }

        private static XYZ Rotate(XYZ v, double angle) => new XYZ(v.X * Math.Cos(angle) - v.Y * Math.Sin(angle), v.X * Math.Sin(angle) + v.Y * Math.Cos(angle), v.Z);
    }

    public class Transform
    {
        public static Transform Identity { get; } = new Transform();
    }

    public class Rectangle
    {
        public Rectangle(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public int Left { get; }
        public int Top { get; }
        public int Right { get; }
        public int Bottom { get; }
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralType { NonStructural }
}

namespace Autodesk.Revit.Creation
{
    using System.Collections.Generic;
    using System.Linq;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Structure;

    public class Document
    {
        private readonly DB.Document _document;
        internal Document(DB.Document document) { _document = document; }

        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Element host, StructuralType structuralType)
        {
            _document.ChangeByAdding();
            var instance = new FamilyInstance(symbol, location, host);
            // Parameters are bound to a category, so the new instance carries those its category's elements have.
            Element sibling = new FilteredElementCollector(_document).OfCategoryId(symbol.Category.Id).WhereElementIsNotElementType().FirstOrDefault(e => e != instance);
            foreach (Parameter parameter in sibling?.Parameters ?? new List<Parameter>())
                new Parameter(instance, parameter.Definition.Name, parameter.StorageType, parameter.StorageType == StorageType.ElementId ? ElementId.InvalidElementId : null, parameter.IsReadOnly);
            return instance;
        }
    }
}
