using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SolvaRel.Revit.Extentions.BIDGUI.UserControls;

namespace SolvaRel.Revit.Extentions.BIDGUI.CommandsController
{
    /// <summary>
    /// Puts the commands of the element grid on its context menu; a derived controller adds its own
    /// commands and items.
    /// </summary>
    public class BidDataCommandsController_Elements
    {
        protected CommandManager.CommandManager _commandManager = new CommandManager.CommandManager();
        protected Dictionary<string, ToolStripItem> _contextMenuItems = new Dictionary<string, ToolStripItem>();

        public BidDataCommandsController_Elements(UcBidData bidData)
        {
            BidData = bidData;
            AddCommandsToCommandManager();
            CreateContextMenuItems();
            bidData.dataGridView.ContextMenuStrip.Items.AddRange(_contextMenuItems.Values.ToArray());
        }

        public BidDataCommandsController_Elements()
        {
        }

        public UcBidData BidData { get; }

        public virtual void AddCommandsToCommandManager()
        {
        }

        public virtual void CreateContextMenuItems()
        {
        }

        /// <summary>
        /// The item's text is looked up in the resources of the controller's own assembly.
        /// </summary>
        protected ToolStripMenuItem CreateToolStripMenuItem(string name, string commandName, string textKey)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Ac.Mui.Localization.GetString(GetType().Assembly, textKey, null));
            item.Name = name;
            item.Click += (sender, e) => _commandManager.Execute(commandName, sender, e);
            return item;
        }
    }
}
