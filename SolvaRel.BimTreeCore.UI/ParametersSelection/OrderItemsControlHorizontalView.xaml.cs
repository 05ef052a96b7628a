/*
 * Code-behind for a user control whose constructor only builds its XAML-defined layout.
 */
using System.Windows.Controls;

namespace SolvaRel.BimTreeCore.UI.ParametersSelection
{
    public partial class OrderItemsControlHorizontalView : UserControl
    {
        public OrderItemsControlHorizontalView()
        {
            InitializeComponent();
        }
    }
}
