using System.Windows;

namespace SolvaRel.Revit.Extentions.Common.Controls.Modify2MenuCommands
{
    public partial class CalculateOrientationForm : Window
    {
        public CalculateOrientationForm()
        {
            InitializeComponent();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
