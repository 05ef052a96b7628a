using System.Windows;

namespace SolvaRel.Common.UI
{
    public static class WindowStateSettingsHelper
    {
        /// <summary>
        /// Puts the window's top-left corner at the mouse.
        /// </summary>
        public static void SetFormLocationByMouse(Window window)
        {
            System.Drawing.Point mouse = System.Windows.Forms.Control.MousePosition;
            window.Left = mouse.X;
            window.Top = mouse.Y;
        }
    }
}
