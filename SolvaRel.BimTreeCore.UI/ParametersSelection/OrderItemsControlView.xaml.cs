/*
 * Code-behind with no logic beyond building its XAML-defined user control.
 */
using System.Windows.Controls;

namespace SolvaRel.BimTreeCore.UI.ParametersSelection
{
    public partial class OrderItemsControlView : UserControl
    {
        public OrderItemsControlView()
        {
            InitializeComponent();
        }
    }
}
