/*
 * Checks the property grid's editing rules on the sample class's two properties: typed data types
 * completed per language, row moves bounded at the ends, deletes renumbering rows, and the get/set
 * buttons. Column 0 holds the row number, 1 the data type and 2 the ButsuriName.
 */
using System.Linq;
using System.Windows.Forms;
using Controls;
using Models;
using Xunit;

namespace ClassEditor.Tests
{
    /// <summary>The property grid's rules: type completion, row moves, deletes and ticks.</summary>
    public class PropertyGridTests : TestBase
    {
        private PropertyGridView LoadedGrid(out MainForm form)
        {
            form = ShowMainForm();
            PropertyGridView properties = Field<PropertyGridView>(form, "PropertyGridView");
            properties.LoadRows(UserClass().Properties);
            return properties;
        }

        /// <summary>
        /// Reads one column's values as strings, skipping the new-row placeholder; Convert.ToString
        /// turns a null cell into an empty string.
        /// </summary>
        private static string[] Column(PropertyGridView grid, int column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => System.Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        /// <summary>
        /// Completion depends on the language and on case: C keeps a pointer suffix, "s" and "S"
        /// differ in C#, and a name with no shorthand, such as Date, stays as typed.
        /// </summary>
        [Theory]
        [InlineData(SettingEnums.OutputLanguage.C, "i*", "int*")]
        [InlineData(SettingEnums.OutputLanguage.Cpp, "s", "short int")]
        [InlineData(SettingEnums.OutputLanguage.CSharp, "s", "string")]
        [InlineData(SettingEnums.OutputLanguage.CSharp, "S", "String")]
        [InlineData(SettingEnums.OutputLanguage.VbNet, "i", "Integer")]
        [InlineData(SettingEnums.OutputLanguage.Vb6, "v", "Variant")]
        [InlineData(SettingEnums.OutputLanguage.Java, "b", "boolean")]
        [InlineData(SettingEnums.OutputLanguage.Java, "Date", "Date")]
        public void DataTypeIsCompletedForChosenLanguage(SettingEnums.OutputLanguage language, string typed, string expected)
        {
            AppSettings.ProgramLanguage = language;
            MainForm form;
            PropertyGridView properties = LoadedGrid(out form);

            properties.CurrentCell = properties[1, 0];
            // The value is typed through the editing control and committed by EndEdit, after which
            // the completed type is expected in the cell.
            properties.BeginEdit(false);
            properties.EditingControl.Text = typed;
            properties.EndEdit();

            Assert.Equal(expected, properties[1, 0].Value);
        }

        [Fact]
        public void MovesStopAtFirstAndLastRowAndFollowSelectedCells()
        {
            MainForm form;
            PropertyGridView properties = LoadedGrid(out form);

            // Moving the first row up and the last row down both leave the order as it was.
            properties.ClearSelection();
            properties.Rows[0].Selected = true;
            properties.MoveRowsUp();
            properties.ClearSelection();
            properties.Rows[1].Selected = true;
            properties.MoveRowsDown();
            Assert.Equal(new[] { "Id", "Name" }, Column(properties, 2));

            properties.ClearSelection();
            // A single selected cell is enough to move its row; numbers stay 1 and 2 after the
            // swap.
            properties[3, 1].Selected = true;
            properties.MoveRowsUp();
            Assert.Equal(new[] { "Name", "Id" }, Column(properties, 2));
            Assert.Equal(new[] { "1", "2" }, Column(properties, 0));
        }

        [Fact]
        public void DeleteRemovesSelectedRowsAndRenumbers()
        {
            MainForm form;
            PropertyGridView properties = LoadedGrid(out form);
            // An Active row goes in at the top, so Id becomes row 1 and is the one deleted through
            // the selected cell.
            properties.Rows.Insert(0, "1", "bool", "Active", "", "", true, true);

            properties.ClearSelection();
            properties[2, 1].Selected = true;
            Click(properties, "ToolStripMenuDelete_Click");

            Assert.Equal(new[] { "Active", "Name" }, Column(properties, 2));
            Assert.Equal(new[] { "1", "2" }, Column(properties, 0));
        }

        [Fact]
        public void GetSetOnAndOffTickEveryRowButTheNewOne()
        {
            MainForm form;
            PropertyGridView properties = LoadedGrid(out form);

            Click(form, "btnGetSetOff_Click");
            Assert.All(properties.GetItems(), i => Assert.False(i.GetEnabled || i.SetEnabled));

            Click(form, "btnGetSetOn_Click");
            Assert.All(properties.GetItems(), i => Assert.True(i.GetEnabled && i.SetEnabled));
            // GetItems still returns two, so the new row is not turned into an item.
            Assert.Equal(2, properties.GetItems().Count);
        }
    }
}
