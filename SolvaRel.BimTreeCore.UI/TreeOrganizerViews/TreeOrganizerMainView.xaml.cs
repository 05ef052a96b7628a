/*
 * Main organizer window whose lifecycle is driven by the ViewModelBase in DataContext, which must
 * be set before the window loads because both handlers cast it directly.
 */
using SolvaRel.Common.UI;
using SolvaRel.Wpf.Extensions.Base;
using SolvaRel.Wpf.Preload;
using System.ComponentModel;
using System.Windows;

namespace SolvaRel.BimTreeCore.UI.TreeOrganizerViews
{
	/// <summary>
	/// Interaction logic for TreeOrganizerMainView.xaml
	/// </summary>
	public partial class TreeOrganizerMainView : Window
	{
		public TreeOrganizerMainView()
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
			// Detached before the model is told to close, so that a Close notification from the
			// model does not reach CloseView while this window is already closing.
			contextModel.Close -= CloseView;
			contextModel.CloseView(true);
		}

		public void CloseView(bool b)
		{
			// WPF accepts DialogResult only on a window opened with ShowDialog.
			DialogResult = b;
			((ViewModelBase)DataContext).Close -= CloseView;
			this.Close();
		}
	}
}
