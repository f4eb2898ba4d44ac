/*
 * Generates source for the sample class in each language and checks fragments of the written
 * files. The writer comes from PropertyEditorDialog's private CreateWriter, and each test sets
 * AppSettings.ProgramLanguage before asking for one; the C# and VB.NET display modes and the
 * property flags are likewise set before generation. Expected text uses tabs and \n line ends.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CodeWriters;
using Models;
using Xunit;

namespace ClassEditor.Tests
{
    /// <summary>Source output: the writer PropertyEditorDialog picks for each language, and its styles.</summary>
    public class OutputTests : TestBase
    {
        /// <summary>
        /// The writer is used after the dialog that made it is disposed.
        /// </summary>
        private CodeWriter CreateWriter()
        {
            using (PropertyEditorDialog dialog = new PropertyEditorDialog())
            {
                return (CodeWriter)Call(dialog, "CreateWriter");
            }
        }

        private string Generate(SettingEnums.OutputLanguage language, string fileName)
        {
            AppSettings.ProgramLanguage = language;
            CreateWriter().Generate(UserClass());
            // Reads back the whole file named by the caller: "User.java" for Java, but "main.c"
            // for C.
            return File.ReadAllText(Path.Combine(OutputFolder, fileName));
        }

        /// <summary>
        /// C writes each struct into one main.c; C++ splits into User.h and User.cpp, whose
        /// constructor sets the initial values; String values are quoted.
        /// </summary>
        [Theory]
        [InlineData(SettingEnums.OutputLanguage.C, "main.c", "struct User\n{\n\t// 番号\n\tint Id;\n")]
        [InlineData(SettingEnums.OutputLanguage.Cpp, "User.cpp", "User::User()\n{\n\tthis->id = 5;\n\tthis->name = \"abc\";\n}")]
        [InlineData(SettingEnums.OutputLanguage.Cpp, "User.h", "\tString GetName();\n\tvoid SetName(String name);\n")]
        [InlineData(SettingEnums.OutputLanguage.CSharp, "User.cs", "\t\tprivate String name = \"abc\";\n")]
        [InlineData(SettingEnums.OutputLanguage.VbNet, "User.vb", "Public Class User\n\n\t''' <summary>番号</summary>\n\tPrivate _id As int = 5\n")]
        [InlineData(SettingEnums.OutputLanguage.Vb6, "User.cls", "Private Sub Class_Initialize()\n\tm_Id = 5\n\tm_Name = \"abc\"\nEnd Sub\n")]
        [InlineData(SettingEnums.OutputLanguage.Java, "User.java", "\tprivate String name = \"abc\";\n\n\t/**\n\t * 番号を取得します\n\t * @return 番号\n\t */\n\tpublic int getId() {\n\t\treturn this.id;\n")]
        public void EachLanguageWritesItsSource(SettingEnums.OutputLanguage language, string fileName, string expected)
        {
            Assert.Contains(expected, Generate(language, fileName));
        }

        /// <summary>
        /// Normal puts a doc comment between field and property; Joined puts the property right
        /// after its field; AutoProperty sets initial values in a constructor;
        /// AutoPropertyWithInitializer writes them inline, as "= 5".
        /// </summary>
        [Theory]
        [InlineData(SettingEnums.CSharpDisplayMode.Normal, "\t\tprivate String name = \"abc\";\n\n\t\t/// <summary>\n\t\t/// 番号\n\t\t/// </summary>\n\t\tpublic int Id\n")]
        [InlineData(SettingEnums.CSharpDisplayMode.Joined, "\t\tprivate int id = 5;\n\t\tpublic int Id\n")]
        [InlineData(SettingEnums.CSharpDisplayMode.AutoProperty, "\t\tpublic User()\n\t\t{\n\t\t\tthis.Id = 5;\n")]
        [InlineData(SettingEnums.CSharpDisplayMode.AutoPropertyWithInitializer, "\t\tpublic int Id { get; set; } = 5;\n")]
        public void CSharpDisplayModes(SettingEnums.CSharpDisplayMode mode, string expected)
        {
            AppSettings.EasyDisplayCSharp = mode;
            Assert.Contains(expected, Generate(SettingEnums.OutputLanguage.CSharp, "User.cs"));
        }

        /// <summary>
        /// The same four modes for VB.NET, with fields named with a leading underscore and
        /// summaries on one line.
        /// </summary>
        [Theory]
        [InlineData(SettingEnums.VbNetDisplayMode.Normal, "\tPrivate _id As int = 5\n\t''' <summary>名前</summary>\n")]
        [InlineData(SettingEnums.VbNetDisplayMode.Joined, "\tPrivate _id As int = 5\n\tPublic Property Id() As int\n")]
        [InlineData(SettingEnums.VbNetDisplayMode.AutoProperty, "\tPublic Sub New()\n\t\tMe.Id = 5\n")]
        [InlineData(SettingEnums.VbNetDisplayMode.AutoPropertyWithInitializer, "\tPublic Property Id As int = 5\n")]
        public void VbNetDisplayModes(SettingEnums.VbNetDisplayMode mode, string expected)
        {
            AppSettings.EasyDisplayVbNet = mode;
            Assert.Contains(expected, Generate(SettingEnums.OutputLanguage.VbNet, "User.vb"));
        }

        [Fact]
        public void CMainFileIsRemovedAndRewrittenEachRun()
        {
            // A first run leaves a main.c holding struct User.
            Generate(SettingEnums.OutputLanguage.C, "main.c");
            AppSettings.ProgramLanguage = SettingEnums.OutputLanguage.C;
            CodeWriter writer = CreateWriter();
            writer.Generate(UserClass("Order"));
            writer.Generate(UserClass("User"));

            // Only Order then User remain: the second writer's run dropped the first run's struct,
            // and one writer appends classes in call order.
            string[] structs = OutputLines("main.c").Where(l => l.StartsWith("struct ")).ToArray();
            Assert.Equal(new[] { "struct Order", "struct User" }, structs);
        }

        [Fact]
        public void AccessFlagsShapeTheProperties()
        {
            AppSettings.EasyDisplayVbNet = SettingEnums.VbNetDisplayMode.Normal;
            AppSettings.EasyDisplayCSharp = SettingEnums.CSharpDisplayMode.AutoProperty;
            ClassInfo info = UserClass();
            // Id loses its setter and Name its getter; Items is a Collection, and Hidden has
            // neither accessor.
            info.Properties[0].SetEnabled = false;
            info.Properties[1].GetEnabled = false;
            info.Properties.Add(new ItemRecord { DataType = "Collection", ButsuriName = "Items" });
            info.Properties.Add(new ItemRecord { DataType = "int", ButsuriName = "Hidden", GetEnabled = false, SetEnabled = false });
            AppSettings.ProgramLanguage = SettingEnums.OutputLanguage.VbNet;
            CreateWriter().Generate(info);
            AppSettings.ProgramLanguage = SettingEnums.OutputLanguage.Vb6;
            CreateWriter().Generate(info);
            AppSettings.ProgramLanguage = SettingEnums.OutputLanguage.CSharp;
            CreateWriter().Generate(info);
            // Added only before the Java run: a property with no ButsuriName, which must not
            // appear in the output.
            info.Properties.Add(new ItemRecord { DataType = "int", LogicalName = "名無し" });
            AppSettings.ProgramLanguage = SettingEnums.OutputLanguage.Java;
            CreateWriter().Generate(info);

            string vb = File.ReadAllText(Path.Combine(OutputFolder, "User.vb"));
            // In VB.NET a getter alone gives ReadOnly, a setter alone WriteOnly, and Hidden gets
            // no field at all.
            Assert.Contains("\tPublic ReadOnly Property Id() As int\n", vb);
            Assert.Contains("\tPublic WriteOnly Property Name() As String\n", vb);
            Assert.DoesNotContain("_hidden", vb);
            string vb6 = File.ReadAllText(Path.Combine(OutputFolder, "User.cls"));
            // VB6 uses Property Set and Set assignment for the Collection, Property Let for the
            // String, and writes nothing for Hidden.
            Assert.Contains("Public Property Set Items(value As Collection)\n\tSet m_Items = value\n", vb6);
            Assert.Contains("Public Property Get Items() As Collection\n\tSet Items = m_Items\n", vb6);
            Assert.Contains("Public Property Let Name(value As String)\n", vb6);
            Assert.DoesNotContain("m_Hidden", vb6);
            // C# AutoProperty mode still assigns Id in the constructor though its setter is off.
            Assert.Contains("\t\t\tthis.Id = 5;\n", File.ReadAllText(Path.Combine(OutputFolder, "User.cs")));
            Assert.DoesNotContain("名無し", File.ReadAllText(Path.Combine(OutputFolder, "User.java")));
        }

        [Fact]
        public void NoCheckedClassWritesNothing()
        {
            AppSettings.ProgramLanguage = SettingEnums.OutputLanguage.Java;
            ClassInfo info = WriteClass(UserClass());
            // The only target is unticked after saving, so the run below has nothing to write.
            info.IsOutput = false;
            PropertyEditorDialog dialog = new PropertyEditorDialog();
            dialog.SetOutputTargets(info, new System.Collections.Generic.List<ClassInfo> { info });
            AnswerMessageBox(DialogResult.OK);

            Click(dialog, "btnOutputStart_Click");
            dialog.Dispose();

            Assert.Empty(Directory.GetFiles(OutputFolder));
        }
    }
}
