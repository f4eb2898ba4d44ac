/*
 * Checks the rules around the main jobs: asking before unsaved edits are lost, saving, naming and
 * deleting classes, keeping settings, comparing classes, and formatting initial values and
 * banners. Tests write class XML into their own folder with WriteClass, open MainForm, change
 * property grid cells directly and queue message-box answers with AnswerMessageBox before the step
 * that shows the box. Outcomes are read back by loading the XML again and by reading private
 * fields such as saveClassInfo, which these tests treat as the form's last saved copy.
 */
using System.IO;
using System.Windows.Forms;
using Controls;
using Helpers;
using Models;
using Storage;
using Xunit;

namespace ClassEditor.Tests
{
    /// <summary>The change checks, settings, class list and naming rules the jobs rest on.</summary>
    public class FormRuleTests : TestBase
    {
        /// <summary>
        /// Loads the class file again and returns its first property's ButsuriName, telling whether
        /// the edit "Code" reached disk or the sample's "Id" is still there.
        /// </summary>
        private static string FirstName(string path)
        {
            return new ClassInfoSerializer().Load(path).Properties[0].ButsuriName;
        }

        /// <summary>
        /// OK should save the edit before closing, so the file's first name becomes "Code"; Cancel
        /// closes without saving and leaves "Id".
        /// </summary>
        [Theory]
        [InlineData(DialogResult.OK, "Code")]
        [InlineData(DialogResult.Cancel, "Id")]
        public void ClosingWithUnsavedEditsAsksBeforeSaving(DialogResult answer, string saved)
        {
            string path = WriteClass(UserClass()).FilePath;
            MainForm form = ShowMainForm();
            // Column 2 of the property grid holds ButsuriName; changing row 0 makes the grid
            // differ from the saved class.
            Field<PropertyGridView>(form, "PropertyGridView")[2, 0].Value = "Code";
            // Queued before Close because the question is modal: the WhenShown timer answers it
            // from inside that modal loop.
            AnswerMessageBox(answer);

            form.Close();

            Assert.Equal(saved, FirstName(path));
        }

        [Theory]
        [InlineData(DialogResult.OK, "Code")]
        [InlineData(DialogResult.Cancel, "Id")]
        public void SwitchingClassAsksBeforeSavingEditsOfTheClassLeft(DialogResult answer, string saved)
        {
            WriteClass(UserClass("A"));
            WriteClass(UserClass("B"));
            MainForm form = ShowMainForm();
            ClassGrid classes = Field<ClassGrid>(form, "ClassGridView");
            // Column 5 holds the class file path; which of A and B is row 0 depends on the file
            // listing, so the path is read, not assumed.
            string left = (string)classes[5, 0].Value;
            Field<PropertyGridView>(form, "PropertyGridView")[2, 0].Value = "Code";
            classes.Focus();
            AnswerMessageBox(answer);

            // Moving the current cell to row 1 switches classes, and DoEvents lets the switch and
            // the queued answer run before the asserts.
            classes.CurrentCell = classes[2, 1];
            Application.DoEvents();

            Assert.Equal(saved, FirstName(left));
            Assert.Equal("Id", FirstName((string)classes[5, 1].Value));
            Assert.Equal("Id", Field<PropertyGridView>(form, "PropertyGridView")[2, 0].Value);
        }

        [Fact]
        public void SaveButtonWritesGridAndTakesNewSnapshotOnlyWhenSaved()
        {
            string path = WriteClass(UserClass()).FilePath;
            MainForm form = ShowMainForm();
            Field<PropertyGridView>(form, "PropertyGridView")[2, 0].Value = "Code";
            AnswerMessageBox(DialogResult.OK);

            Click(form, "tsBtnSave_Click");

            Assert.Equal("Code", FirstName(path));
            Assert.Equal("Code", Field<ClassInfo>(form, "saveClassInfo").Properties[0].ButsuriName);

            // Replacing the file with a folder of the same name makes the next save fail, and the
            // snapshot must stay at "Code" rather than take "Key".
            File.Delete(path);
            Directory.CreateDirectory(path);
            Field<PropertyGridView>(form, "PropertyGridView")[2, 0].Value = "Key";
            AnswerMessageBox(DialogResult.OK);
            Click(form, "tsBtnSave_Click");
            Assert.Equal("Code", Field<ClassInfo>(form, "saveClassInfo").Properties[0].ButsuriName);
        }

        [Fact]
        public void NewClassNeedsFreeFileSafePhysicalName()
        {
            string path = WriteClass(UserClass()).FilePath;
            MainForm form = ShowMainForm();
            WhenShown<AddItemDialog>(dialog =>
            {
                // Each name must be refused, leaving AddedClass null: empty, "User" which clashes
                // with the existing User.xml, and "a/b" which holds a path separator.
                foreach (string name in new[] { "", "User", "a/b" })
                {
                    Field<TextBox>(dialog, "txtButsuriName").Text = name;
                    AnswerMessageBox(DialogResult.OK);
                    Click(dialog, "btnAdd_Click");
                    Assert.Null(dialog.AddedClass);
                }
                Click(dialog, "btnClose_Click");
            });

            Click(form, "tsBtnNew_Click");

            // Nothing new was written: the folder still holds only User.xml, with its two
            // properties, and the class grid still has one row.
            Assert.Equal(new[] { path }, Directory.GetFiles(XmlFolder));
            Assert.Equal(2, new ClassInfoSerializer().Load(path).Properties.Count);
            Assert.Single(Field<ClassGrid>(form, "ClassGridView").Rows);
        }

        [Fact]
        public void DeletingLastAndOnlyClassMovesOrClearsSelection()
        {
            WriteClass(UserClass("A"));
            WriteClass(UserClass("B"));
            MainForm form = ShowMainForm();
            ClassGrid classes = Field<ClassGrid>(form, "ClassGridView");
            string remaining = (string)classes[5, 0].Value;
            classes.Rows[1].Selected = true;

            // Deleting row 1, the last row, moves the selection up to the remaining class and
            // loads it as the saved copy.
            Call(classes, "DeleteSelectedClass");
            Assert.Equal(remaining, classes.GetSelectedClass().FilePath);
            Assert.Equal(FirstName(remaining), Field<ClassInfo>(form, "saveClassInfo").Properties[0].ButsuriName);

            Call(classes, "DeleteSelectedClass");
            Assert.Empty(classes.Rows);
            Assert.Null(Field<ClassInfo>(form, "saveClassInfo"));
            Assert.Empty(Field<PropertyGridView>(form, "PropertyGridView").GetItems());
            Assert.Empty(Directory.GetFiles(XmlFolder));
        }

        [Fact]
        public void SettingsChangeOnlyThroughRegisterAndReportLanguageChange()
        {
            AppSettings.ProgramLanguage = SettingEnums.OutputLanguage.CSharp;
            ViewOptionsDialog dialog = new ViewOptionsDialog();
            Field<TextBox>(dialog, "txtOutputFolder").Text = XmlFolder;
            // Close must not keep the typed folder; SourceOutputFolder stays at the OutputFolder
            // that TestBase set.
            Click(dialog, "btnClose_Click");
            Assert.Equal(OutputFolder, AppSettings.SourceOutputFolder);

            dialog = new ViewOptionsDialog();
            Field<TextBox>(dialog, "txtOutputFolder").Text = XmlFolder;
            // Only the register button stores the folder, and since the language combo was not
            // changed LanguageChanged stays false.
            Click(dialog, "btnAdd_Click");
            Assert.Equal(XmlFolder, AppSettings.SourceOutputFolder);
            Assert.False(dialog.LanguageChanged);
        }

        [Fact]
        public void SettingsFileRoundTripAndMissingFileKeepsValues()
        {
            AppSettings.MainLeft = 7;
            // TestBase moved any MySettings.setting aside, so this Load finds no file and must
            // leave the value 7 as it was.
            new AppSettings().Load();
            Assert.Equal(7, AppSettings.MainLeft);

            AppSettings.ProgramLanguage = SettingEnums.OutputLanguage.Vb6;
            AppSettings.EasyDisplayCSharp = SettingEnums.CSharpDisplayMode.Joined;
            AppSettings.EasyDisplayVbNet = SettingEnums.VbNetDisplayMode.AutoProperty;
            AppSettings.MainHeight = 480;
            // Every value is then overwritten, so the Load below can only get them back from the
            // file.
            new AppSettings().Save();
            AppSettings.MainLeft = AppSettings.MainHeight = -1;
            AppSettings.ReadXmlFolder = AppSettings.SourceOutputFolder = "";
            AppSettings.ProgramLanguage = SettingEnums.OutputLanguage.CSharp;
            AppSettings.EasyDisplayCSharp = SettingEnums.CSharpDisplayMode.Normal;
            AppSettings.EasyDisplayVbNet = SettingEnums.VbNetDisplayMode.Normal;
            new AppSettings().Load();

            Assert.Equal(new[] { 7, 480 }, new[] { AppSettings.MainLeft, AppSettings.MainHeight });
            Assert.Equal(new[] { XmlFolder, OutputFolder }, new[] { AppSettings.ReadXmlFolder, AppSettings.SourceOutputFolder });
            Assert.Equal(SettingEnums.OutputLanguage.Vb6, AppSettings.ProgramLanguage);
            Assert.Equal(SettingEnums.CSharpDisplayMode.Joined, AppSettings.EasyDisplayCSharp);
            Assert.Equal(SettingEnums.VbNetDisplayMode.AutoProperty, AppSettings.EasyDisplayVbNet);
        }

        [Fact]
        public void MatchesSeesEveryComparedChange()
        {
            ClassInfo saved = UserClass();
            ClassInfo copy = saved.Clone();
            copy.Comment = "x";
            copy.IsOutput = false;
            Assert.True(saved.Matches(copy));

            copy.Properties[1].GetEnabled = false;
            Assert.False(saved.Matches(copy));
            copy = saved.Clone();
            copy.Properties[1].InitValue = "abd";
            Assert.False(saved.Matches(copy));
            copy = saved.Clone();
            copy.Properties.RemoveAt(1);
            Assert.False(saved.Matches(copy));
            copy = saved.Clone();
            copy.RonriName = "";
            Assert.False(saved.Matches(copy));
        }

        /// <summary>
        /// String values are quoted and int values are not; "Null" stays bare, a value already
        /// quoted is left alone, and an empty value stays empty.
        /// </summary>
        [Theory]
        [InlineData("String", "abc", "\"abc\"")]
        [InlineData("string", "Null", "Null")]
        [InlineData("String", "\"\"", "\"\"")]
        [InlineData("int", "5", "5")]
        [InlineData("String", "", "")]
        public void InitialValuesQuoteStringsOnly(string dataType, string initValue, string expected)
        {
            Assert.Equal(expected, NameFormatter.GetInitValue(new ItemRecord { DataType = dataType, InitValue = initValue }));
        }

        [Fact]
        public void BannerTextIsCentredByShiftJisWidth()
        {
            // コンストラクタ is 7 full-width characters, 14 bytes in Shift-JIS, so (40 − 14) / 2 = 13
            // spaces go before it; text already 40 bytes wide gets none.
            Assert.Equal(new string(' ', 13) + "コンストラクタ", NameFormatter.PadToWidth("コンストラクタ", 40));
            Assert.Equal(new string('a', 40), NameFormatter.PadToWidth(new string('a', 40), 40));
        }
    }
}
