using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using SolvaRel.Revit.Extentions.Common.Controls.Modify2MenuCommands;
using Xunit;

namespace SolvaRel.Tests
{
    public class NestedTypeTests
    {
        private static void Pick(Form form, string type)
        {
            ListBox list = (ListBox)form.Controls["listBoxTypes"];
            list.SelectedItem = "Door Panel: " + type;
            ((Button)form.Controls[type == null ? "buttonCancel" : "buttonOk"]).PerformClick();
        }

        private static void Select(DataGridView grid, string column, params int[] rows)
        {
            grid.ClearSelection();
            foreach (int row in rows)
                grid[column, row].Selected = true;
        }

        [Fact]
        public void AvailableOnlyForAParameterHoldingAFamilyType()
        {
            DataGridView grid = Host.OpenBrowser(out _).Grid();
            var doors = new List<Element> { grid.Row(0), grid.Row(1) };
            Assert.True(ReplaceNestedTypeCommand.IsAvailable(doors, "Panel"));
            Assert.False(ReplaceNestedTypeCommand.IsAvailable(doors, "Mark"));
            Assert.False(ReplaceNestedTypeCommand.IsAvailable(doors.Append(grid.Row(2)).ToList(), "Panel"));
        }

        [Fact]
        public void PickedTypeIsSetOnEverySelectedRowAndCancelOrAFailedSetChangesNothing()
        {
            DataGridView grid = Host.OpenBrowser(out _).Grid();
            ToolStripItem item = grid.ContextMenuStrip.Items["menuItemReplaceNestedType"];
            Select(grid, "Panel", 0, 1);
            Host.AnswerNextForm(f => f.Name == "FormReplaceNestedType", f => Pick(f, null));
            item.PerformClick();
            Assert.Equal(new[] { "Glass", "Wood" }, new[] { grid["Panel", 0].Value, grid["Panel", 1].Value });
            Host.AnswerNextForm(f => f.Name == "FormReplaceNestedType", f => Pick(f, "Wood"));
            item.PerformClick();
            Assert.Equal(new[] { "Wood", "Wood" }, new[] { grid.Row(0), grid.Row(1) }.Select(e => e.Document.GetElement(e.LookupParameter("Panel").AsElementId()).Name));
            Assert.Equal("Wood", grid["Panel", 0].Value);

            new Parameter(grid.Row(2), "Panel", StorageType.ElementId, grid.Row(1).LookupParameter("Panel").AsElementId(), true);
            Select(grid, "Panel", 0, 2);
            Host.AnswerNextForm(f => f.Name == "FormReplaceNestedType", f => Pick(f, "Glass"));
            Assert.Throws<System.InvalidOperationException>(() => item.PerformClick());
            Assert.Equal("Wood", grid.Row(0).Document.GetElement(grid.Row(0).LookupParameter("Panel").AsElementId()).Name);
        }

        [Fact]
        public void MenuItemIsEnabledForOneCategoryOneColumnAndANestedTypeParameter()
        {
            DataGridView grid = Host.OpenBrowser(out _).Grid();
            ToolStripItem item = grid.ContextMenuStrip.Items["menuItemReplaceNestedType"];
            bool EnabledOnOpening()
            {
                grid.ContextMenuStrip.Show(grid, 0, 0);
                grid.ContextMenuStrip.Close();
                return item.Enabled;
            }
            Select(grid, "Panel", 0, 1);
            Assert.True(EnabledOnOpening());
            Select(grid, "Mark", 0, 1);
            Assert.False(EnabledOnOpening());
            grid["Panel", 0].Selected = true;
            Assert.False(EnabledOnOpening());
            Select(grid, "Panel", 0, 2);
            Assert.False(EnabledOnOpening());
        }

        [Fact]
        public void EditingANestedTypeCellRunsTheReplacement()
        {
            DataGridView grid = Host.OpenBrowser(out _).Grid();
            Select(grid, "Panel", 0);
            Host.AnswerNextForm(f => f.Name == "FormReplaceNestedType", f => Pick(f, "Wood"));
            grid["Panel", 0].Value = "typed text";
            Assert.Equal("Wood", grid["Panel", 0].Value);
            Assert.Equal("Wood", grid.Row(0).Document.GetElement(grid.Row(0).LookupParameter("Panel").AsElementId()).Name);
        }
    }
}
