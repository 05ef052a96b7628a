/*
 * Hosts a dialog window around a ViewModelBase DataContext, so the DataContext must be set before
 * Loaded or Closing fires, or the casts fail. The view model is told once that loading is done,
 * and its CanClose decides whether a close is cancelled or proceeds.
 */
using System.ComponentModel;
using System.Windows;
using SolvaRel.Wpf.Extensions.Base;
using SolvaRel.Wpf.Preload;

namespace SolvaRel.BimTreeCore.UI.ParametersSelection
{
    public partial class SelectParametersMainView : Window
    {
        public SelectParametersMainView()
            : base()
        {
            Preloader.Load();
            this.Closing += ViewClosing;
            this.Loaded += MainView_Loaded;
            InitializeComponent();
        }

        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            ((ViewModelBase)this.DataContext).ViewLoaded();
            this.Loaded -= MainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            ViewModelBase viewModelBase = (ViewModelBase)this.DataContext;
            if (!viewModelBase.CanClose(null))
            {
                e.Cancel = true;
            }
            else
            {
                // Unhooking before the view model's CloseView runs means that a Close it raises
                // cannot call back into this window's CloseView during the ongoing close.
                viewModelBase.Close -= CloseView;
                viewModelBase.CloseView(true);
            }
        }

        public void CloseView(bool b)
        {
            this.DialogResult = b;
            ((ViewModelBase)this.DataContext).Close -= CloseView;
            this.Close();
        }
    }
}
