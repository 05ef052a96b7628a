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

        /// <summary>
        /// The one category all the elements share, or null when there are none, one has no
        /// category, or they are of several.
        /// </summary>
        public static Category GetSingleCategory(this List<Element> elements)
        {
            if (elements.Count == 0 || elements.Any(e => e.Category == null) || elements.Select(e => e.Category.Id.Value).Distinct().Count() != 1)
                return null;
            return elements[0].Category;
        }
    }
}
