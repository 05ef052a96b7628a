using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace SolvaRel.ElementUtils
{
    public static class SelectionUtils
    {
        /// <summary>
        /// Selects the elements in the document; with leaveSelected the current selection is kept
        /// beside them.
        /// </summary>
        public static void SelectElements(UIDocument uiDoc, List<Element> elements, bool leaveSelected)
        {
            IEnumerable<ElementId> ids = elements.Select(e => e.Id);
            if (leaveSelected)
                ids = uiDoc.Selection.GetElementIds().Concat(ids).Distinct();
            uiDoc.Selection.SetElementIds(ids.ToList());
        }
    }
}
