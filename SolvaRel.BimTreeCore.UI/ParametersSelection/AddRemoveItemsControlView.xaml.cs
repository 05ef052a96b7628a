/*
 * Code-behind that only builds the XAML-defined user control, with no logic of its own.
 */
using System.Windows.Controls;

namespace SolvaRel.BimTreeCore.UI.ParametersSelection
{
    public partial class AddRemoveItemsControlView : UserControl
    {
        public AddRemoveItemsControlView()
        {
            InitializeComponent();
        }          
    }
}
