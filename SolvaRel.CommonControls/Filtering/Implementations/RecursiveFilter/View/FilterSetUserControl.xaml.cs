using System.Windows;
using System.Windows.Controls;

namespace SolvaRel.CommonControls.Filtering.Implementations.RecursiveFilter.View
{
    /// <summary>
    /// Interaction logic for FilterSetUserControl.xaml
    /// </summary>
    public partial class FilterSetUserControl : UserControl
    {
        public FilterSetUserControl()
        {
            // Keep this first in the constructor so named XAML elements exist afterwards.
            InitializeComponent();
        }

    }
}
