using System.Windows;
using System.Windows.Controls;

namespace SolvaRel.CommonControls.Filtering.Implementations.RecursiveFilter.View
{
    /// <summary>
    /// Interaction logic for FilterSetUserControlAutoSize.xaml
    /// </summary>
    public partial class FilterSetUserControlAutoSize : UserControl
    {
        public FilterSetUserControlAutoSize()
        {
            // Connects the elements declared in XAML; their fields are null until then.
            InitializeComponent();
        }
    }
}
