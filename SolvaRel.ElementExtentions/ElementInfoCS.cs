using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace SolvaRel.ElementExtentions
{
    /// <summary>
    /// The element behind one row of the element grids.
    /// </summary>
    public class ElementInfoCS
    {
        public ElementInfoCS(Element element)
        {
            Element = element;
        }

        public Element Element { get; }

        public static List<string> GetCategories(List<ElementInfoCS> list)
        {
            return list?.Where(i => i.Element.Category != null).Select(i => i.Element.Category.Name).Distinct().ToList();
        }

        public static void SelectElements(UIDocument uiDoc, List<ElementInfoCS> list, bool leaveSelected)
        {
            SolvaRel.ElementUtils.SelectionUtils.SelectElements(uiDoc, list.Select(i => i.Element).ToList(), leaveSelected);
        }
    }
}
