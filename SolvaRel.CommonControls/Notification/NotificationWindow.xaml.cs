using System.Windows;

namespace SolvaRel.CommonControls.Notification
{
    public partial class NotificationWindow : Window
    {
        public NotificationWindow()
        {
            // Loads the paired XAML; without it the markup is never applied.
            this.InitializeComponent();
        }
    }
}
