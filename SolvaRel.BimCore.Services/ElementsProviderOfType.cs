/*
 * Supplies, for each Revit Document given, the list GetElementsOfCategoryClass returns for the
 * Type fixed at construction.
 */
using SolvaRel.Common.ValueProviders.Interfaces;
using SolvaRel.ElementUtils;
using Autodesk.Revit.DB;

namespace SolvaRel.BimCore.Services.ElementProviders;

public class ElementsProviderOfType : IValueProvider<Document, List<Element>>
{
    private Type _type;

    /// <summary>
    /// The type is stored without a null check, so it reaches every Provide call as given.
    /// </summary>
    public ElementsProviderOfType(Type type)
    {
        _type = type;
    }
    public List<Element> Provide(Document doc) { return doc.GetElementsOfCategoryClass(_type); }
}
