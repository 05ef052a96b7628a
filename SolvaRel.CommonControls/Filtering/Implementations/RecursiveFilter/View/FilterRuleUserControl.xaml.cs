using System.Windows;
using System.Windows.Controls;

namespace SolvaRel.CommonControls.Filtering.Implementations.RecursiveFilter.View
{
    /// <summary>
    /// Interaction logic for FilterRuleUserControl.xaml
    /// </summary>
    public partial class FilterRuleUserControl : UserControl
    {
        public FilterRuleUserControl()
        {
            // Builds the tree from XAML; named elements are null before this runs.
            InitializeComponent();
        }
    }
}
