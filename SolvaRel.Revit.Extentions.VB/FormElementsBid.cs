/*
 * Builds a 400-by-400 window with a list box filling the space above a docked Insert button, and
 * declares nested enums for exit codes, modification modes and work modes.
 */
using System.Windows.Forms;

namespace SolvaRel.Revit.Extentions.VB
{
    internal class FormElementsBid : Form
    {
        /// <summary>
        /// Both controls are internal, so other code in the same assembly can reach them directly.
        /// </summary>
        internal ListBox listBoxTypes;
        internal Button buttonInsert;

        /// <summary>
        /// Values are implicit, so None is 0 and each member counts up by one; ExplodeWall is 26,
        /// and inserting a member mid-list renumbers every later one.
        /// </summary>
        internal enum ExitCodes
        {
            None,
            AdjustView,
            PickElement,
            Configuration,
            AnalyseAreas,
            ChooseCategory,
            Changed,
            AnalyseQuantities,
            ConfigureGrouping,
            InsertComponents,
            RoomNumbering,
            SpaceNumbering,
            SetAreaName,
            SetAreaNumber,
            BackToEnergy,
            CalculateThermalLossParameters,
            Loading,
            ReplaceWindowWithWindow,
            ReplaceCurtWallWithWindow,
            ReplaceDoorWithDoor,
            ModifyWindowAssembly,
            ModifyDoorAssembly,
            AddWindowToCurtainWall,
            ResizeAssemblyByWindow,
            ResizeWindowByAssembly,
            DataInit,
            ExplodeWall,
        }

        /// <summary>
        /// Having no access modifier, this enum is private to the form.
        /// </summary>
        enum ModificationModes
        {
            None,
            ChangeValues,
            ChangeMaterial,
            ChangeFamilyType,
            ChangeEnergyGroup,
        }

        public enum WorkMode
        {
            Normal,
            FromAnalyseEnergy,
            ModifyEnergy,
        }

        public FormElementsBid()
        {
            Width = 400;
            Height = 400;
            listBoxTypes = new ListBox { Name = "listBoxTypes", Dock = DockStyle.Fill };
            buttonInsert = new Button { Name = "buttonInsert", Text = "Insert", Dock = DockStyle.Bottom };
            // Add order matters: WinForms docks the last-added control first, so the button takes
            // the bottom and the Fill list box gets the rest; reversed, the list box would cover
            // the button.
            Controls.Add(listBoxTypes);
            Controls.Add(buttonInsert);
        }
    }
}
