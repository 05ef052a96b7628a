using Autodesk.Revit.UI;
using System.Windows;
using System.Windows.Controls;

namespace SolvaRel.CommonControls.Filtering.Implementations.RecursiveFilter.View
{
    /// <summary>
    /// Interaction logic for FilterSetUserControlFixedSize.xaml
    /// </summary>
    public partial class FilterSetUserControlFixedSize : UserControl
    {
        public FilterSetUserControlFixedSize()
        {
            // Loads the XAML layout; anything using named elements must come after this call.
            InitializeComponent();
        }
    }
}
