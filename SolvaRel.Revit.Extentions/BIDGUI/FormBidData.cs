using System.Windows.Forms;
using Autodesk.Revit.UI;
using SolvaRel.Revit.Extentions.BIDGUI.UserControls;

namespace SolvaRel.Revit.Extentions.BIDGUI.Forms
{
    public class FormBidData : Form
    {
        public UcBidData ucBidData;

        public FormBidData(UIApplication uiApp)
        {
            Name = nameof(FormBidData);
            Width = 900;
            Height = 500;
            ucBidData = new UcBidData(uiApp) { Dock = DockStyle.Fill };
            Controls.Add(ucBidData);
        }
    }
}
