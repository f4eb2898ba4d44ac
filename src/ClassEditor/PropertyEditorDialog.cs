/*
 * Generates source code for every class marked for output, in the language chosen in the settings.
 * The caller must call SetOutputTargets before output is started, because the output button loops
 * over the class list it supplies. The class being edited is written from its in-memory object,
 * while every other marked class is reloaded from its XML file. The output folder is taken from
 * the settings on load and shown read-only, and the display button opens it in Explorer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Models;
using Storage;
using CodeWriters;

namespace ClassEditor
{
    public partial class PropertyEditorDialog : Form
    {
        /// <summary>
        /// The class open in the editor, matched against list entries by file path so that its
        /// in-memory state is what gets written.
        /// </summary>
        private ClassInfo currentClass;
        /// <summary>
        /// Its IsOutput flags decide which classes are written, in list order.
        /// </summary>
        private List<ClassInfo> classList;

        public PropertyEditorDialog()
        {
            InitializeComponent();
        }

        private void PropertyEditorDialog_Load(object sender, EventArgs e)
        {
            txtOutputFolder.Text = AppSettings.SourceOutputFolder;
        }

        /// <summary>
        /// 出力対象を設定します
        /// </summary>
        /// <param name="current">編集中のクラス</param>
        /// <param name="classes">クラス一覧</param>
        public void SetOutputTargets(ClassInfo current, List<ClassInfo> classes)
        {
            currentClass = current;
            classList = classes;
        }

        private void btnDisplayFolder_Click(object sender, EventArgs e)
        {
            string folder = txtOutputFolder.Text;
            // Double quotes are stripped from the path and the whole path is wrapped in quotes, so
            // a folder containing spaces reaches Explorer as one argument.
            Process.Start("EXPLORER.EXE", "\"" + folder.Replace("\"", "") + "\"");
        }

        private void btnOutputStart_Click(object sender, EventArgs e)
        {
            string currentPath = "";
            if (currentClass != null && currentClass.FilePath != "")
            {
                currentPath = currentClass.FilePath;
            }

            // The writer is created once, before the loop; for the C setting this already deletes
            // earlier output.
            CodeWriter writer = CreateWriter();
            ClassInfoSerializer serializer = new ClassInfoSerializer();
            bool hasTarget = false;
            try
            {
                foreach (ClassInfo info in classList)
                {
                    if (info.IsOutput)
                    {
                        hasTarget = true;
                        // Matched by file path, so for the class being edited the in-memory copy
                        // is used instead of the saved XML.
                        if (info.FilePath == currentPath)
                        {
                            // 編集中のクラスはそのまま出力
                            writer.Generate(currentClass);
                        }
                        else
                        {
                            // Each other marked class is deserialized from its XML file just for
                            // this one Generate call.
                            ClassInfo loaded = serializer.Load(info.FilePath);
                            writer.Generate(loaded);
                        }
                    }
                }

                // hasTarget becomes true as soon as one entry has IsOutput set; with an empty list
                // or nothing checked the user is asked to check at least one class.
                if (hasTarget)
                {
                    MessageBox.Show("出力が完了しました。", "コード出力");
                }
                else
                {
                    MessageBox.Show("出力対象クラスが一件も存在しません。一件以上チェックして下さい。", "コード出力");
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop at the failing class, so files already written stay
                // on disk and later classes are skipped; the full exception text is shown.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 設定の言語に対応した出力クラスを返します
        /// </summary>
        private CodeWriter CreateWriter()
        {
            // The language setting is compared against each enum value in turn; a value matching
            // none of them leaves the result null.
            CodeWriter writer = null;
            // VbClassWriter writes VB.NET and VbClassWriter2 writes VB6.
            if (AppSettings.ProgramLanguage == SettingEnums.OutputLanguage.CSharp)
            {
                writer = new CSharpClassWriter();
            }
            else if (AppSettings.ProgramLanguage == SettingEnums.OutputLanguage.Vb6)
            {
                writer = new VbClassWriter2();
            }
            else if (AppSettings.ProgramLanguage == SettingEnums.OutputLanguage.VbNet)
            {
                writer = new VbClassWriter();
            }
            else if (AppSettings.ProgramLanguage == SettingEnums.OutputLanguage.C)
            {
                CStructWriter structWriter = new CStructWriter();
                // DeleteOutput runs before the writer is returned, so it happens even when no
                // class ends up being generated.
                structWriter.DeleteOutput();
                writer = structWriter;
            }
            else if (AppSettings.ProgramLanguage == SettingEnums.OutputLanguage.Cpp)
            {
                writer = new CppClassWriter();
            }
            else if (AppSettings.ProgramLanguage == SettingEnums.OutputLanguage.Java)
            {
                writer = new JavaClassWriter();
            }
            return writer;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Marking every key press as handled stops typed characters, so the box only shows the
        /// folder loaded from the settings.
        /// </summary>
        private void txtOutputFolder_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 入力不可
            e.Handled = true;
        }
    }
}
