using System.Windows.Forms;

namespace SolvaRel.Revit.Extentions.Utilities
{
    public static class MessageBoxUtilities
    {
        public static DialogResult ShowMessage(string key, MessageBoxIcon icon)
        {
            return MessageBox.Show(Ac.Mui.Localization.GetString(key), string.Empty, MessageBoxButtons.OK, icon);
        }
    }
}
