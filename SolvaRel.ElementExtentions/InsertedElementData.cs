/*
 * Stores pairs that link a related Revit element to an element inserted for it, and removes a pair
 * by matching the inserted element's UniqueId.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

#nullable enable
namespace SolvaRel.ElementExtentions.StorageClasses
{
    public class InsertedElementData
    {
        public List<InsertedElementDataItem> Items ;
        public InsertedElementData()
        {
            Items = new List<InsertedElementDataItem>();
        }
        public InsertedElementDataItem AddItem (Element RelatedElement, Element InsertedElement) 
        {
            var i = new InsertedElementDataItem();
            i.RelatedElement = RelatedElement;
            i.InsertedElement = InsertedElement;
            AddItem (i);
            return i;
        }
        public void AddItem (InsertedElementDataItem item) 
        {
            // Items is public and can be set to null, so it is recreated before adding.
            if ( Items == null)
            {
                Items = new List<InsertedElementDataItem>();
            }
            Items.Add (item);
        }
        public void Delete (Element Inserted) 
        {
            if ( Items != null)
            {
                foreach (var item in Items)
                {
                    // Only the first matching item is removed, so duplicates survive.
                    if ( item.InsertedElement.UniqueId == Inserted.UniqueId)
                    {
                        Items.Remove (item);
                        // Returning right after Remove stops the foreach, which would otherwise
                        // throw on the changed list.
                        return;
                    }  
                }
            }
        }
    }
}
