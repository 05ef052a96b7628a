using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using SolvaRel.Revit.Extentions.BIDGUI.Forms;
using SolvaRel.Revit.Extentions.Common.Controls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolvaRel.Tests
{
    /// <summary>
    /// Runs the add-in's commands, named in its manifest, on the example's sample model.
    /// </summary>
    public static class Host
    {
        public static T Open<T>(string command, out UIApplication app) where T : Form
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                open.Dispose();
            app = new UIApplication(RevitHost.Program.LoadModel(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample-model.json")));
            string message = null;
            Assert.Equal(Result.Succeeded, RevitHost.Program.CreateCommand(command).Execute(new ExternalCommandData(app), ref message, new ElementSet()));
            return Application.OpenForms.OfType<T>().Single();
        }

        public static MODIFY2_TEST OpenBrowser(out UIApplication app) => Open<MODIFY2_TEST>("BimTreeBrowser", out app);

        /// <summary>
        /// Answers the next form that opens (a modal one too) once the message loop is idle.
        /// </summary>
        public static void AnswerNextForm(Func<Form, bool> which, Action<Form> answer)
        {
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(which);
                if (form == null)
                    return;
                Application.Idle -= idle;
                answer(form);
            };
            Application.Idle += idle;
        }

        public static DataGridView Grid(this MODIFY2_TEST form) => form.elementBrowser.bidBrowser.dataGridView;

        public static Element Row(this DataGridView grid, int index) => ((SolvaRel.ElementExtentions.ElementInfoCS)grid.Rows[index].Tag).Element;
    }

    public class StartTests
    {
        [Fact]
        public void BrowserOpensWithARowPerElementAndShowsOnlyTheItemsThatAct()
        {
            DataGridView grid = Host.OpenBrowser(out _).Grid();
            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal(new[] { "Mark", "Orientation", "Panel", "Width", "Seats" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
            Assert.Equal("glass", ((string)grid["Panel", 0].Value).ToLower());
            Assert.Equal(new[] { "menuItemInsertElements", "menuItemSeparatorBIMtree", "menuItemCalculateOrientation", "menuItemCalculateOrientationConf", "menuItemChangeType", "menuItemReplaceNestedType" },
                grid.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Name));
            grid.ContextMenuStrip.Show(grid, 0, 0);
            grid.ContextMenuStrip.Close();
            Assert.Equal(new[] { "menuItemInsertElements", "menuItemSeparatorBIMtree", "menuItemCalculateOrientationConf", "menuItemReplaceNestedType" },
                grid.ContextMenuStrip.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Name));
            Assert.Equal("Insert elements", grid.ContextMenuStrip.Items[0].Text);
        }

        [Fact]
        public void BidGridOpensWithItsInsertItem()
        {
            FormBidData form = Host.Open<FormBidData>("BimTreeBidData", out _);
            Assert.Equal(3, form.ucBidData.DataGridView.Rows.Count);
            Assert.Equal(5, form.ucBidData.DataGridView.Columns.Count);
            Assert.Equal("Insert elements", form.ucBidData.DataGridView.ContextMenuStrip.Items["menuItemInsertElements"].Text);
            Assert.EndsWith("Library", form.ucBidData.LibraryLocation);
        }

        [Fact]
        public void CellEditWritesTheTextInATransactionAndReadOnlyKeepsItsValue()
        {
            DataGridView grid = Host.OpenBrowser(out UIApplication app).Grid();
            grid["Mark", 1].Value = "D9";
            Assert.Equal("D9", grid.Row(1).LookupParameter("Mark").AsString());
            Assert.Throws<InvalidOperationException>(() => grid.Row(1).LookupParameter("Mark").Set("outside"));
            grid["Width", 0].Value = "1.5";
            Assert.Equal(0.9, grid.Row(0).LookupParameter("Width").AsDouble());
            Assert.Equal("0.9", grid["Width", 0].Value);
        }
    }
}
