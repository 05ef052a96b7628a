using SolvaRel.Wpf.Extensions.Base;

namespace SolvaRel.BimTreeCore.ViewModels.BIM
{
    /// <summary>
    /// Model of the quick-hide pane; ParentView is the view that hosts it, if any.
    /// </summary>
    public class QuickHideRepresenterModel : ViewModelBaseWithUIValidation
    {
        public object ParentView { get; set; }
    }
}
