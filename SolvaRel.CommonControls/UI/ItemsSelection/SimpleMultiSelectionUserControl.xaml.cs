using System.Windows.Controls;

namespace SolvaRel.CommonControls.UI.ItemsSelection;

/// <summary>
/// Interaction logic for SimpleMultiSelectionUserControl.xaml
/// </summary>
public partial class SimpleMultiSelectionUserControl
{
    public SimpleMultiSelectionUserControl ()
    {
        // Loads the XAML; the public AvailableItemsDataGrid field stays null until this runs.
        InitializeComponent ();
    }


}
