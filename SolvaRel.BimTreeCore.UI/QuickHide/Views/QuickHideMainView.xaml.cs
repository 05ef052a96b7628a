using SolvaRel.BimTreeCore.ViewModels.BIM;
using SolvaRel.Wpf.Extensions.Base;
using SolvaRel.Wpf.Preload;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace SolvaRel.BimTreeCore.UI.QuickHide.Views
{
    /// <summary>
    /// Interaction logic for QuickHideMainView.xaml
    /// </summary>
    public partial class QuickHideMainView : Page, IDockablePaneProvider
    {
        public QuickHideMainView()
        {
            Preloader.Load();
            Loaded += MainView_Loaded;
            InitializeComponent();
        }

        public void SetModel(QuickHideRepresenterModel bimModel)
        {
            DataContext = bimModel;
            // With no ParentView the model is started here; otherwise ViewLoaded waits for the
            // Loaded event.
            if (bimModel.ParentView == null)
                ((QuickHideRepresenterModel)DataContext).ViewLoaded();
        }

        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            // DataContext is null when Loaded fires before SetModel; the handler is still removed,
            // so ViewLoaded then only comes from SetModel.
            if (DataContext != null)
                ((QuickHideRepresenterModel)DataContext).ViewLoaded();
            this.Loaded -= MainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            var contextModel = (ViewModelBaseWithUIValidation)DataContext;
            if (!contextModel.CanClose(null))
            {
                e.Cancel = true;
                return;
            }
            contextModel.Close -= CloseView;
            contextModel.CloseView(true);
        }

        private void CloseView(bool b)
        {
            ((QuickHideRepresenterModel)DataContext).Close -= CloseView;
        }

        public void SetupDockablePane(DockablePaneProviderData data)
        {
            // Must be assigned before the size lines below, which reach the page through
            // data.FrameworkElement.
            data.FrameworkElement = this;

            // One necessity is to set the initial height and width (see below), this is because Revit docks the view entirely away if it is floating and has a height or width of 0.
            data.FrameworkElement.Height = 500;
            data.FrameworkElement.Width = 500;
            data.InitialState.DockPosition = DockPosition.Bottom;
            // Left, top, right, bottom: floats at (100,100), 600 wide and 420 high.
            data.InitialState.SetFloatingRectangle(new Rectangle(100, 100, 200 + 500, 200 + 320));

            // This makes it so that the view is hidden by default. The user would have to go to the View tab and then make it visible, and it will then stay visible in that viewport.
            data.VisibleByDefault = false;
        }
    }
}
