/*
 * Runs one user job per test end to end: starting up, adding, switching, editing, saving, deleting
 * and ticking classes, generating source and changing settings. Dialogs the job opens are handled
 * by WhenShown callbacks queued before the click that opens them, since each dialog runs its own
 * modal loop. Results are checked by reloading class XML, reading output files and AppSettings
 * statics, and reading private fields by reflection. In the class grid, column 0 holds the row
 * number and column 5 the class file path.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Controls;
using Models;
using Xunit;

namespace ClassEditor.Tests
{
    /// <summary>One test a job, through MainForm and the dialogs as the program joins them.</summary>
    public class JobTests : TestBase
    {
        /// <summary>
        /// Projects properties to their ButsuriName values in order, so lists compare by name and
        /// position.
        /// </summary>
        private static string[] Names(List<ItemRecord> items)
        {
            return items.Select(i => i.ButsuriName).ToArray();
        }

        [Fact]
        public void Start_ListsClassFilesAndLoadsFirstClass()
        {
            WriteClass(UserClass("User"));
            ClassInfo order = UserClass("Order");
            // Order loses its first property so the two classes differ and the grid shows which
            // one was loaded.
            order.Properties.RemoveAt(0);
            WriteClass(order);

            MainForm form = ShowMainForm();
            ClassGrid classes = Field<ClassGrid>(form, "ClassGridView");
            PropertyGridView properties = Field<PropertyGridView>(form, "PropertyGridView");

            Assert.Equal(2, classes.Rows.Count);
            Assert.Equal(new[] { "1", "2" }, classes.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
            // Row 0 depends on the file listing, so its path is read from column 5 and that file
            // gives the expected class.
            ClassInfo first = new Storage.ClassInfoSerializer().Load((string)classes[5, 0].Value);
            Assert.Equal(first.ButsuriName, classes.GetSelectedClass().ButsuriName);
            Assert.Equal(Names(first.Properties), Names(properties.GetItems()));
        }

        [Fact]
        public void New_WritesClassFileAndSelectsItsRow()
        {
            WriteClass(UserClass("User"));
            MainForm form = ShowMainForm();
            WhenShown<AddItemDialog>(dialog =>
            {
                Field<TextBox>(dialog, "txtButsuriName").Text = "Order";
                Field<TextBox>(dialog, "txtRonriName").Text = "注文";
                Click(dialog, "btnAdd_Click");
            });

            Click(form, "tsBtnNew_Click");

            ClassInfo saved = new Storage.ClassInfoSerializer().Load(Path.Combine(XmlFolder, "Order.xml"));
            Assert.Equal("注文", saved.RonriName);
            ClassGrid classes = Field<ClassGrid>(form, "ClassGridView");
            Assert.Equal(2, classes.Rows.Count);
            // The new row is numbered "2" after the existing one and selected, and the new class
            // has no properties yet.
            Assert.Equal("2", classes[0, 1].Value);
            Assert.Equal("Order", classes.GetSelectedClass().ButsuriName);
            Assert.Empty(Field<PropertyGridView>(form, "PropertyGridView").GetItems());
        }

        [Fact]
        public void SwitchClass_LoadsChosenClassProperties()
        {
            WriteClass(UserClass("User"));
            ClassInfo order = UserClass("Order");
            order.Properties[0].ButsuriName = "OrderNo";
            WriteClass(order);
            MainForm form = ShowMainForm();
            ClassGrid classes = Field<ClassGrid>(form, "ClassGridView");
            classes.Focus();

            classes.CurrentCell = classes[2, 1];
            Application.DoEvents();

            ClassInfo chosen = new Storage.ClassInfoSerializer().Load((string)classes[5, 1].Value);
            Assert.Equal(Names(chosen.Properties), Names(Field<PropertyGridView>(form, "PropertyGridView").GetItems()));
        }

        [Fact]
        public void EditProperties_MoveAndReadBack()
        {
            MainForm form = ShowMainForm();
            PropertyGridView properties = Field<PropertyGridView>(form, "PropertyGridView");
            List<ItemRecord> items = UserClass().Properties;
            // No class is loaded here; the grid gets the sample's Id and Name plus Active, whose
            // SetEnabled is false.
            items.Add(new ItemRecord { DataType = "bool", ButsuriName = "Active", SetEnabled = false });
            properties.LoadRows(items);

            properties.ClearSelection();
            properties.Rows[2].Selected = true;
            // Row 2 (Active) moves up one: Id, Active, Name.
            Click(form, "btnPropertyUp_Click");
            Assert.Equal(new[] { "Id", "Active", "Name" }, Names(properties.GetItems()));

            properties.ClearSelection();
            properties.Rows[0].Selected = true;
            // Row 0 (Id) then moves down one: Active, Id, Name; row numbers are rewritten 1 to 3
            // and each row keeps its flags and initial value.
            Click(form, "btnPropertyDown_Click");
            List<ItemRecord> read = properties.GetItems();
            Assert.Equal(new[] { "Active", "Id", "Name" }, Names(read));
            Assert.Equal(new[] { "1", "2", "3" }, properties.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[0].Value));
            Assert.False(read[0].SetEnabled);
            Assert.Equal("5", read[1].InitValue);
        }

        [Fact]
        public void Save_SerializerRoundTripDropsBlankRows()
        {
            ClassInfo info = UserClass();
            info.Comment = "備考";
            info.IsOutput = false;
            // A row with no name but an initial value is dropped by the save and load, leaving two
            // properties.
            info.Properties.Add(new ItemRecord { InitValue = "x" });
            WriteClass(info);

            ClassInfo loaded = new Storage.ClassInfoSerializer().Load(info.FilePath);

            Assert.False(loaded.IsOutput);
            Assert.Equal("備考", loaded.Comment);
            Assert.Equal(info.FilePath, loaded.FilePath);
            Assert.Equal(2, loaded.Properties.Count);
            // The blank row is removed from info too, so Matches compares like with like, in both
            // directions and through a clone.
            info.Properties.RemoveAt(2);
            Assert.True(loaded.Matches(info));
            Assert.True(info.Clone().Matches(loaded));
        }

        [Fact]
        public void DeleteClass_RemovesFileRenumbersAndLoadsNext()
        {
            WriteClass(UserClass("A"));
            WriteClass(UserClass("B"));
            WriteClass(UserClass("C"));
            MainForm form = ShowMainForm();
            ClassGrid classes = Field<ClassGrid>(form, "ClassGridView");
            // Deleting the middle row removes its file; the row after it moves up to row 1 and is
            // numbered 2, and its class becomes the form's saved copy.
            classes.Rows[1].Selected = true;
            string removed = (string)classes[5, 1].Value;
            string next = (string)classes[5, 2].Value;

            Call(classes, "DeleteSelectedClass");

            Assert.False(File.Exists(removed));
            Assert.Equal(2, classes.Rows.Count);
            // After a delete the renumbered cell is expected to hold the int 2.
            Assert.Equal(2, classes[0, 1].Value);
            Assert.Equal(next, (string)classes[5, 1].Value);
            ClassInfo nextClass = new Storage.ClassInfoSerializer().Load(next);
            Assert.True(nextClass.Matches(Field<ClassInfo>(form, "saveClassInfo")));
        }

        [Fact]
        public void AllOutputOffAndOn_SetEveryClassFlag()
        {
            WriteClass(UserClass("A"));
            WriteClass(UserClass("B"));
            MainForm form = ShowMainForm();
            ClassGrid classes = Field<ClassGrid>(form, "ClassGridView");

            Click(form, "btnClassAllOff_Click");
            Assert.Empty(classes.GetCheckedClasses());

            Click(form, "btnClassAllOn_Click");
            // Sorted by name because the row order follows the file listing.
            Assert.Equal(new[] { "A", "B" }, classes.GetCheckedClasses().Select(c => c.ButsuriName).OrderBy(n => n));
        }

        [Fact]
        public void Output_WritesSourceForCheckedClassesWithUnsavedEdits()
        {
            AppSettings.ProgramLanguage = SettingEnums.OutputLanguage.Java;
            WriteClass(UserClass("A"));
            WriteClass(UserClass("B"));
            MainForm form = ShowMainForm();
            ClassGrid classes = Field<ClassGrid>(form, "ClassGridView");
            // Which class starts selected depends on the listing, so both names are worked out.
            string selected = classes.GetSelectedClass().ButsuriName;
            string other = selected == "A" ? "B" : "A";
            // The selected class's first property is renamed to "Code" in the grid but not saved.
            Field<PropertyGridView>(form, "PropertyGridView")[2, 0].Value = "Code";
            WhenShown<PropertyEditorDialog>(dialog =>
            {
                // Queued inside the callback, before the start click shows its message box.
                AnswerMessageBox(DialogResult.OK);
                Click(dialog, "btnOutputStart_Click");
                dialog.Close();
            });

            Click(form, "tsBtnOutput_Click");

            // The unsaved edit reaches the output: the Java field begins in lower case, "Code"
            // giving code, and keeps the initial value 5; the other class keeps id.
            Assert.Contains("\tprivate int code = 5;", OutputLines(selected + ".java"));
            Assert.Contains("\tprivate int id = 5;", OutputLines(other + ".java"));
        }

        [Fact]
        public void Settings_DialogValuesReachSettingsAndGrids()
        {
            WriteClass(UserClass());
            MainForm form = ShowMainForm();
            string folder = Path.Combine(OutputFolder, "src");
            WhenShown<ViewOptionsDialog>(dialog =>
            {
                Field<TextBox>(dialog, "txtOutputFolder").Text = folder;
                // Index 0 of the language combo is C, index 2 of the C# combo AutoProperty and
                // index 3 of the VB.NET combo AutoPropertyWithInitializer, as the asserts below
                // show.
                Field<ComboBox>(dialog, "cmbLanguage").SelectedIndex = 0;
                Field<ComboBox>(dialog, "cmbCSharpEasyDisplay").SelectedIndex = 2;
                Field<ComboBox>(dialog, "cmbVBnetEasyDisplay").SelectedIndex = 3;
                Click(dialog, "btnAdd_Click");
            });

            Click(form, "tsBtnSetting_Click");

            Assert.Equal(folder, AppSettings.SourceOutputFolder);
            Assert.Equal(SettingEnums.OutputLanguage.C, AppSettings.ProgramLanguage);
            Assert.Equal(SettingEnums.CSharpDisplayMode.AutoProperty, AppSettings.EasyDisplayCSharp);
            Assert.Equal(SettingEnums.VbNetDisplayMode.AutoPropertyWithInitializer, AppSettings.EasyDisplayVbNet);
            // The new language also reaches the grids: column 2 of the class grid gets a C
            // heading, and the property grid's typeMapper, read by reflection, is a
            // CSharpTypeMapper.
            Assert.Equal("構造体物理名", Field<ClassGrid>(form, "ClassGridView").Columns[2].HeaderText);
            Assert.IsType<Converters.CSharpTypeMapper>(Field<Converters.TypeNameMapper>(Field<PropertyGridView>(form, "PropertyGridView"), "typeMapper"));
        }

        [Fact]
        public void Closing_WritesWindowGeometryToSettingsFile()
        {
            MainForm form = ShowMainForm();
            form.SetBounds(40, 30, 900, 600);

            form.Close();

            Assert.Equal(new[] { 40, 30, 900, 600 }, new[] { AppSettings.MainLeft, AppSettings.MainTop, AppSettings.MainWidth, AppSettings.MainHeight });
            // All four are reset so the Load below can only restore them from the file written at
            // close.
            AppSettings.MainLeft = AppSettings.MainTop = AppSettings.MainWidth = AppSettings.MainHeight = -1;
            new AppSettings().Load();
            Assert.Equal(new[] { 40, 30, 900, 600 }, new[] { AppSettings.MainLeft, AppSettings.MainTop, AppSettings.MainWidth, AppSettings.MainHeight });
        }
    }
}
