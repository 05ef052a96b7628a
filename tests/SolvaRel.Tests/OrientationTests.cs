using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using SolvaRel.Revit.Extentions.Common.Controls.Modify2MenuCommands;
using Xunit;

namespace SolvaRel.Tests
{
    public class OrientationTests
    {
        [Theory]
        [InlineData(22.4, 8, false, "N")]
        [InlineData(22.5, 8, false, "NE")]
        [InlineData(-10, 8, false, "N")]
        [InlineData(260, 4, false, "W")]
        [InlineData(0, 8, true, "E")]
        public void OrientationIsTheNearestSectorClockwiseFromNorth(double degrees, int sectors, bool hand, string expected)
        {
            var doc = new Document();
            var category = new Category(new ElementId(1), "Doors");
            var instance = new FamilyInstance(new FamilySymbol(new Family(doc, "Door", null), "900", category), new XYZ(0, 0, 0), null);
            new Parameter(instance, "Orientation", StorageType.String, "");
            double radians = degrees * Math.PI / 180;
            instance.FacingOrientation = new XYZ(Math.Sin(radians), Math.Cos(radians), 0);
            instance.HandOrientation = new XYZ(Math.Cos(radians), -Math.Sin(radians), 0);
            var config = OrientationForm.CalculateOrientationConfig.GetConfiguration();
            config.Sectors = sectors;
            config.UseHandOrientation = hand;
            var transaction = new Transaction(doc, "orientation");
            transaction.Start();
            OrientationServices.CalculateElementOrientation(instance, config, "Orientation");
            transaction.Commit();
            Assert.Equal(expected, instance.LookupParameter("Orientation").AsString());
        }

        private static ToolStripItem OpenMenu(DataGridView grid, params int[] rows)
        {
            grid.ClearSelection();
            foreach (int row in rows)
                grid["Mark", row].Selected = true;
            grid.ContextMenuStrip.Show(grid, 0, 0);
            grid.ContextMenuStrip.Close();
            return grid.ContextMenuStrip.Items["menuItemCalculateOrientationConf"];
        }

        [Fact]
        public void OrientationItemShowsOnlyForOneCategoryOfFamilyInstances()
        {
            DataGridView grid = Host.OpenBrowser(out _).Grid();
            Assert.True(OpenMenu(grid, 0, 1).Available);
            Assert.False(OpenMenu(grid, 0, 2).Available);
            Assert.True(OpenMenu(grid, 2).Available);
        }

        [Fact]
        public void GridHelperTakesOneWritableColumnOfTheAskedTypeOfOneCategory()
        {
            DataGridView grid = Host.OpenBrowser(out UIApplication app).Grid();
            bool isHostMark = false;
            Category cat = null;
            string name = null;
            List<Element> elements = null;
            grid.ClearSelection();
            grid["Orientation", 0].Selected = true;
            grid["Orientation", 1].Selected = true;
            Assert.True(CopyHostElementMarkCommand.CopyHostElementMarkGetDataFromDataGridREFACTORED(ref isHostMark, ref cat, ref name, ref elements, ref grid, app.ActiveUIDocument.Document, StorageType.String));
            Assert.Equal(("Orientation", "Doors", 2, false), (name, cat.Name, elements.Count, isHostMark));

            int messages = 0;
            Host.AnswerNextForm(f => f.GetType().Name == "MessageBoxForm", f => { messages++; f.Close(); });
            grid.ClearSelection();
            grid["Seats", 2].Selected = true;
            Assert.False(CopyHostElementMarkCommand.CopyHostElementMarkGetDataFromDataGridREFACTORED(ref isHostMark, ref cat, ref name, ref elements, ref grid, app.ActiveUIDocument.Document, StorageType.String));
            Host.AnswerNextForm(f => f.GetType().Name == "MessageBoxForm", f => { messages++; f.Close(); });
            grid["Orientation", 0].Selected = true;
            Assert.False(CopyHostElementMarkCommand.CopyHostElementMarkGetDataFromDataGridREFACTORED(ref isHostMark, ref cat, ref name, ref elements, ref grid, app.ActiveUIDocument.Document, StorageType.String));
            Assert.Equal(2, messages);
        }
    }
}
