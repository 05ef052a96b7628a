// The preloader creates one object of each of these so that this library loads before the first view opens.
namespace SolvaRel.Wpf.Extensions
{
    public class WpfStylesPreload
    {
    }
}

namespace SolvaRel.Wpf.Controls
{
    public class Preload
    {
    }

    public class TextChangedBehavior
    {
    }
}

namespace SolvaRel.Wpf.Common
{
    public class Preload
    {
    }
}

namespace SolvaRel.HelpWindow.ToolTipModlessWindow
{
    public class HelpItem
    {
    }
}

namespace Ac.WpfControls
{
    public class IntegerUpDown : System.Windows.Controls.TextBox
    {
    }
}
