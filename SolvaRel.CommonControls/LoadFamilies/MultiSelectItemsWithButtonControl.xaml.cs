using Autodesk.Revit.UI;
using System.Windows.Controls;

namespace SolvaRel.CommonControls.LoadFamilies
{
    /// <summary>
    /// Interaction logic for MultiSelectItemsWithButtonControl.xaml
    /// </summary>
    public partial class MultiSelectItemsWithButtonControl : UserControl
    {
        public MultiSelectItemsWithButtonControl()
        {
            // Loads the XAML layout; named elements stay null until this call returns.
            InitializeComponent();
        }
    }
}
