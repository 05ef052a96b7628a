/*
 * Grouping variant of the organizer window with the same wiring: handlers are attached before
 * InitializeComponent, the first Loaded event positions it at the mouse and calls ViewLoaded, and
 * Closing is cancelled whenever the model's CanClose returns false.
 */
using SolvaRel.Common.UI;
using SolvaRel.Wpf.Extensions.Base;
using SolvaRel.Wpf.Preload;
using System.ComponentModel;
using System.Windows;

namespace SolvaRel.BimTreeCore.UI.TreeOrganizerViews
{
	/// <summary>
	/// Interaction logic for TreeOrganizerMainViewWithGrouping.xaml
	/// </summary>
	public partial class TreeOrganizerMainViewWithGrouping : Window
	{
		public TreeOrganizerMainViewWithGrouping()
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
			contextModel.Close -= CloseView;
			contextModel.CloseView(true);
		}

		/// <summary>
		/// Sets the result the caller of ShowDialog receives, removes itself from the model's Close
		/// event, then closes the window.
		/// </summary>
		public void CloseView(bool b)
		{
			DialogResult = b;
			((ViewModelBase)DataContext).Close -= CloseView;
			this.Close();
		}
	}
}
