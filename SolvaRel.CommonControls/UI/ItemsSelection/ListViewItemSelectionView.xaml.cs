/*
 * Code-behind whose constructor only loads the view's XAML-defined content.
 */
namespace SolvaRel.CommonControls.UI.ItemsSelection
{
    /// <summary>
    /// ListViewItemSelectionView.xaml 的交互逻辑
    /// </summary>
    public partial class ListViewItemSelectionView
    {
        public ListViewItemSelectionView()
        {
            // Elements named in the XAML stay null until this runs.
            InitializeComponent();
        }
    }
}
