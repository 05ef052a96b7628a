using System;
using System.IO;
using Autodesk.Revit.UI;
using SolvaRel.BimTree.Controllers;
using SolvaRel.Revit.Extentions.BIDGUI.Forms;
using SolvaRel.Revit.Extentions.Common.Controls;

namespace SolvaRel.BimTree
{
    /// <summary>
    /// Opens the element browser, modeless, with the BIM tree's menu commands.
    /// </summary>
    public class ElementBrowserCommand : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            MODIFY2_TEST form = new MODIFY2_TEST(commandData.Application);
            form.elementBrowser.bidBrowser.LibraryLocation = BidDataCommand.LibraryLocation;
            ElementBrowserModify2 elementBrowser = form.elementBrowser;
            new BIMTreeController().InitController(ref elementBrowser);
            form.Show();
            return Result.Succeeded;
        }
    }

    /// <summary>
    /// Opens the element data grid, modeless, with its commands.
    /// </summary>
    public class BidDataCommand : IExternalCommand
    {
        /// <summary>
        /// The family files offered for insertion: the Library folder beside this assembly (where it
        /// was loaded from, not a shadow copy).
        /// </summary>
        public static string LibraryLocation => Path.Combine(Path.GetDirectoryName(new Uri(typeof(BidDataCommand).Assembly.CodeBase).LocalPath), "Library");

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            FormBidData form = new FormBidData(commandData.Application);
            form.ucBidData.LibraryLocation = LibraryLocation;
            new BimTreeCommandsController_Elements(form.ucBidData);
            form.Show();
            return Result.Succeeded;
        }
    }
}
