using System.Collections.Generic;
using Autodesk.Revit.UI;
using SolvaRel.ElementExtentions;
using SolvaRel.Revit.Extentions.Common.Controls;
using SolvaRel.Revit.Extentions.VB.InsertElements;

namespace SolvaRel.BimTree
{
    public static class Core
    {
        /// <summary>
        /// Inserts elements at the browser's selected elements, from the modal insert form, then
        /// reloads the browser.
        /// </summary>
        public static void InsertElementsExternal(List<ElementInfoCS> infos, List<ParameterInfo> parameterInfos, List<string> columnNames, MODIFY2_TEST form, UIApplication uiApp)
        {
            InsertElements insertElements = new InsertElements(uiApp, Ac.Mui.Localization.GetString("CommandInsertElements"), form.elementBrowser.bidBrowser.LibraryLocation);
            insertElements.LeaveSelectedComponents = true;
            insertElements.SelectedElementsInfo = infos;
            insertElements.HideRelatedElementsTab = true;
            insertElements.ParameterInfoList = parameterInfos;
            insertElements.SelectedColumnsNames = columnNames;
            insertElements.ElementParametersInsert(false);
            form.elementBrowser.bidBrowser.LoadData();
        }
    }
}
