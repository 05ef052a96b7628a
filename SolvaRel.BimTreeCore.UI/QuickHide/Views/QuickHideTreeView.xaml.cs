using System.Windows.Controls;

namespace SolvaRel.BimTreeCore.UI.QuickHide.Views
{
    public partial class QuickHideTreeView : UserControl
    {
        public QuickHideTreeView()
        {
            InitializeComponent();
        }
    }
}
