using System;
using System.Collections.Generic;
using Autodesk.Revit.UI;
using SolvaRel.ElementExtentions;
using SolvaRel.Revit.Extentions.Common.Controls;

namespace SolvaRel.BimTree
{
    public static class Core
    {
        public static void InsertElementsExternal(List<ElementInfoCS> infos, List<ParameterInfo> parameterInfos, List<string> columnNames, MODIFY2_TEST form, UIApplication uiApp)
        {
            throw new NotImplementedException();
        }
    }
}
