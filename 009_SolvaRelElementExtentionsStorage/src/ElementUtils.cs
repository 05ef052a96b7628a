using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace SolvaRel.ElementUtils
{
    public static class ElementUtils
    {
        public static List<Element> GetElementsOfCategoryClass(this Document doc, Type type)
        {
            return new FilteredElementCollector(doc).OfClass(type).ToElements().ToList();
        }
    }
}
