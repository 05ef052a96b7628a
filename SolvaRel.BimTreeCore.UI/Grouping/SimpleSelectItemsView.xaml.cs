/*
 * Builds a user control after running Preloader.Load, before its XAML is constructed.
 */
using System.Windows.Controls;
using SolvaRel.Wpf.Preload;

namespace SolvaRel.BimTreeCore.UI.Grouping
{
    public partial class SimpleSelectItemsView : UserControl
    {
        public SimpleSelectItemsView()
        {
            Preloader.Load();
            InitializeComponent();
        }
    }
}
