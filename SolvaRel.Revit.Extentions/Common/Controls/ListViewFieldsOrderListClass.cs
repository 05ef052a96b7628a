/*
 * Keeps a snapshot of a list-view row with its current position, default position and check state,
 * and a comparer sorts such snapshots by default position. A static helper maps three group names
 * to localized labels when the language is not "en", returning other names unchanged.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Text;

namespace SolvaRel.Revit.Extentions.Common.Controls
{
    public class ListViewFieldsOrderListClass
    {
        public ListViewItem clone;
        public int currentIndex;
        /// <summary>
        /// Sort key used by ListViewItemSorterForDefaultIndexes to put rows back in their default
        /// order.
        /// </summary>
        public int defaultIndex;
        public bool check;
        public ListViewFieldsOrderListClass(ListViewItem clone,
            int currentIndex, int defaultIndex,
            bool check)
        {
            this.clone = clone;
            this.currentIndex = currentIndex;
            this.defaultIndex = defaultIndex;
            this.check = check;
        }

    }
    /// <summary>
    /// Трансляция групперовки полей
    /// </summary>
    public class ListViewFieldsTranslation
    {
        /// <summary>
        /// Перевод групперовки полей
        /// </summary>
        public static string TranslateGroupField(string value)
        {
            string result = value;

            // For "en" the input is returned as given, with no lookup.
            if (Ac.Mui.Localization.Language != "en")
            {
                if (value == "Identity Data")
                {
                    // Each known name has its own key; names not listed fall through to the
                    // unchanged input.
                    result = Ac.Mui.Localization.GetString("labelIdentityData", "Identity Data.");
                }
                else if (value == "Other")
                {
                    result = Ac.Mui.Localization.GetString("labelOther", "Other.");
                }
                else if (value == "Graphics")
                {
                    result = Ac.Mui.Localization.GetString("labelGraphics", "Graphics.");
                }
                else
                {
                    result = value;
                }
                return result;
            }
            else
            {
                return value;
            }
        }
    }

    public class ListViewItemSorterForDefaultIndexes : IComparer<ListViewFieldsOrderListClass>
    {


        public int Compare(ListViewFieldsOrderListClass index1, ListViewFieldsOrderListClass index2)
        {
            // Ascending order: with defaults 3 and 1 the result is positive, so the row with
            // default index 1 sorts first.
            return index1.defaultIndex.CompareTo(index2.defaultIndex);
        }
    }
}
