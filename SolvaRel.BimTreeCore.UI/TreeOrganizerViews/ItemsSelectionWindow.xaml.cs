/*
 * Dialog window shell that hands its behaviour to the ViewModelBase held in DataContext: on first
 * load it positions itself at the mouse and notifies the model, and on closing it asks the model
 * whether closing is allowed.
 */
using SolvaRel.Common.UI;
using SolvaRel.Wpf.Extensions.Base;
using SolvaRel.Wpf.Preload;
using System.ComponentModel;
using System.Windows;

namespace SolvaRel.BimTreeCore.UI.TreeOrganizerViews
{
	/// <summary>
	/// Interaction logic for ItemsSelectionWindow.xaml
	/// </summary>
	public partial class ItemsSelectionWindow : Window
	{
		public ItemsSelectionWindow()
		{
			Preloader.Load();
			Closing += ViewClosing;
			Loaded += MainView_Loaded;
			InitializeComponent();
		}

		private void MainView_Loaded(object sender, RoutedEventArgs e)
		{
			WindowStateSettingsHelper.SetFormLocationByMouse(this);
			((ViewModelBase)DataContext).ViewLoaded();
			// Unhooked after the first run so ViewLoaded is called once even if WPF raises Loaded
			// again.
			this.Loaded -= MainView_Loaded;
		}

		private void ViewClosing(object sender, CancelEventArgs e)
		{
			var contextModel = (ViewModelBase)DataContext;
			if (!contextModel.CanClose(null))
			{
				e.Cancel = true;
				return;
			}
			contextModel.Close -= CloseView;
			contextModel.CloseView(true);
		}

		public void CloseView(bool b)
		{
			DialogResult = b;
			((ViewModelBase)DataContext).Close -= CloseView;
			this.Close();
		}
	}
}
