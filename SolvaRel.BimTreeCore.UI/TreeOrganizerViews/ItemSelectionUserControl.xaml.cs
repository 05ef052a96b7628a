using System.Windows.Controls;

namespace SolvaRel.BimTreeCore.UI.TreeOrganizerViews
{
	public partial class ItemSelectionUserControl : UserControl
	{
		public ItemSelectionUserControl()
		{
			InitializeComponent();
		}
	}
}
