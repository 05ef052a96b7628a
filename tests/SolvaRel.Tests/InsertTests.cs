using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using SolvaRel.Revit.Extentions.BIDGUI.Forms;
using Xunit;

namespace SolvaRel.Tests
{
    public class InsertTests
    {
        private static void SelectDoorsMarkAndPanel(DataGridView grid)
        {
            grid.ClearSelection();
            grid["Mark", 0].Selected = true;
            grid["Panel", 1].Selected = true;
        }

        private static void ChooseTypeAndInsert(Form form)
        {
            ListBox types = (ListBox)form.Controls["listBoxTypes"];
            types.SelectedItem = types.Items.Cast<object>().Single(i => i.ToString() == "Single Door: 1000 x 2100");
            ((Button)form.Controls["buttonInsert"]).PerformClick();
        }

        private static void AssertInsertedAtDoors(UIApplication app, DataGridView grid)
        {
            Document doc = app.ActiveUIDocument.Document;
            var instances = new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().ToList();
            Assert.Equal(5, instances.Count);
            FamilyInstance first = instances[3], second = instances[4];
            Assert.Equal("1000 x 2100", first.Symbol.Name);
            Assert.True(((LocationPoint)second.Location).Point.IsAlmostEqualTo(new XYZ(5, 0, 0)));
            Assert.True(second.FacingOrientation.IsAlmostEqualTo(new XYZ(1, 0, 0)));
            Assert.Equal(new[] { "D1", "D2" }, new[] { first, second }.Select(i => i.LookupParameter("Mark").AsString()));
            Assert.Equal(instances[1].LookupParameter("Panel").AsElementId(), second.LookupParameter("Panel").AsElementId());
            Assert.Equal("", second.LookupParameter("Orientation").AsString() ?? "");
            Assert.Equal(new[] { instances[0].Id, instances[1].Id }, app.ActiveUIDocument.Selection.GetElementIds());
            Assert.Equal(5, grid.Rows.Count);
        }

        [Fact]
        public void BidGridInsertsAtEachSelectedElementWithTheSelectedColumns()
        {
            FormBidData form = Host.Open<FormBidData>("BimTreeBidData", out UIApplication app);
            DataGridView grid = form.ucBidData.dataGridView;
            SelectDoorsMarkAndPanel(grid);
            grid.ContextMenuStrip.Items["menuItemInsertElements"].PerformClick();
            Form insertForm = Application.OpenForms["FormElementsBidInsert"];
            Assert.Equal("Insert elements", insertForm.Text);
            ChooseTypeAndInsert(insertForm);
            AssertInsertedAtDoors(app, grid);
        }

        [Fact]
        public void FamilyFileFromTheLibraryIsLoadedAndInserted()
        {
            FormBidData form = Host.Open<FormBidData>("BimTreeBidData", out UIApplication app);
            SelectDoorsMarkAndPanel(form.ucBidData.dataGridView);
            form.ucBidData.dataGridView.ContextMenuStrip.Items["menuItemInsertElements"].PerformClick();
            Form insertForm = Application.OpenForms["FormElementsBidInsert"];
            ListBox types = (ListBox)insertForm.Controls["listBoxTypes"];
            types.SelectedItem = types.Items.Cast<object>().Single(i => i.ToString() == "Chair.rfa");
            ((Button)insertForm.Controls["buttonInsert"]).PerformClick();
            var chairs = new FilteredElementCollector(app.ActiveUIDocument.Document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().Where(i => i.Symbol.FamilyName == "Chair");
            Assert.Equal(2, chairs.Count());
        }

        [Fact]
        public void BrowserInsertsFromItsMenuItem()
        {
            DataGridView grid = Host.OpenBrowser(out UIApplication app).Grid();
            SelectDoorsMarkAndPanel(grid);
            Host.AnswerNextForm(f => f.Name == "FormElementsBidInsert", ChooseTypeAndInsert);
            grid.ContextMenuStrip.Items["menuItemInsertElements"].PerformClick();
            AssertInsertedAtDoors(app, grid);
        }

        [Fact]
        public void TwoCategoriesGiveTheMessageAndInsertNothing()
        {
            DataGridView grid = Host.OpenBrowser(out UIApplication app).Grid();
            grid.ClearSelection();
            grid["Mark", 0].Selected = true;
            grid["Mark", 2].Selected = true;
            bool messageShown = false;
            Host.AnswerNextForm(f => f.GetType().Name == "MessageBoxForm", f => { messageShown = true; f.Close(); });
            grid.ContextMenuStrip.Items["menuItemInsertElements"].PerformClick();
            Assert.True(messageShown);
            Assert.Equal(3, new FilteredElementCollector(app.ActiveUIDocument.Document).OfClass(typeof(FamilyInstance)).Count());
        }

        [Fact]
        public void SecondClickBringsTheOpenInsertFormForward()
        {
            FormBidData form = Host.Open<FormBidData>("BimTreeBidData", out _);
            SelectDoorsMarkAndPanel(form.ucBidData.dataGridView);
            ToolStripItem item = form.ucBidData.dataGridView.ContextMenuStrip.Items["menuItemInsertElements"];
            item.PerformClick();
            item.PerformClick();
            Assert.Single(Application.OpenForms.Cast<Form>(), f => f.Name == "FormElementsBidInsert");
        }
    }
}
