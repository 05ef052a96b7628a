using System;
using System.Collections.Generic;
using Autodesk.Revit.UI;
using SolvaRel.ElementExtentions;
using SolvaRel.Revit.Extentions.BIDGUI.Forms;

namespace SolvaRel.Revit.Extentions.VB.InsertElements
{
    public class InsertElements
    {
        public InsertElements(UIApplication uiApp, string title, string libraryLocation)
        {
        }

        public bool Modless { get; set; }
        public bool LeaveSelectedComponents { get; set; }
        public List<ElementInfoCS> SelectedElementsInfo { get; set; }
        public bool HideRelatedElementsTab { get; set; }
        public List<ParameterInfo> ParameterInfoList { get; set; }
        public List<string> SelectedColumnsNames { get; set; }
        public FormBidData FormFromBidData { get; set; }

        public void ElementParametersInsert(bool x)
        {
            throw new NotImplementedException();
        }
    }
}
