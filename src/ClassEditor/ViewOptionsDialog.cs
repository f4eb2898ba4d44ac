/*
 * Shows and edits the application settings: source output folder, output language and the C# and
 * VB.NET display modes. Values are read from AppSettings when the dialog is constructed and
 * written back only by the register button; closing any other way discards the edits. After
 * registering, LanguageChanged tells the caller whether the chosen language differs from the one
 * stored before.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Models;

namespace ClassEditor
{
    public partial class ViewOptionsDialog : Form
    {
        private bool languageChanged;

        /// <summary>
        /// プログラム言語が変更されたかどうか
        /// </summary>
        public bool LanguageChanged
        {
            get
            {
                return languageChanged;
            }
            set
            {
                languageChanged = value;
            }
        }

        public ViewOptionsDialog()
        {
            InitializeComponent();
            // Setting the language index here raises SelectedIndexChanged, which shows the
            // matching option panel before the dialog appears.
            LoadSettings();
        }

        /// <summary>
        /// The two panels sit at the same spot, so at most one is visible: C# shows its panel,
        /// Vb.net shows its own, and every other language hides both. The test uses the item text,
        /// so renaming the combo box items would hide both panels.
        /// </summary>
        private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            string language = cmbLanguage.Text;
            if (language == "C#")
            {
                pnlVbnet.Visible = false;
                pnlCSharp.Visible = true;
                return;
            }
            if (language == "Vb.net")
            {
                pnlCSharp.Visible = false;
                pnlVbnet.Visible = true;
                return;
            }
            pnlCSharp.Visible = false;
            pnlVbnet.Visible = false;
        }

        /// <summary>
        /// 設定値を画面に表示します
        /// </summary>
        private void LoadSettings()
        {
            txtOutputFolder.Text = AppSettings.SourceOutputFolder;
            // Combo box indexes and enum values are cast directly, so the item order must match
            // the enum order; for example the third item, C#, is index 2 and must equal the C#
            // enum value.
            cmbLanguage.SelectedIndex = (int)AppSettings.ProgramLanguage;
            cmbCSharpEasyDisplay.SelectedIndex = (int)AppSettings.EasyDisplayCSharp;
            cmbVBnetEasyDisplay.SelectedIndex = (int)AppSettings.EasyDisplayVbNet;
        }

        /// <summary>
        /// 画面の内容を設定値に反映します
        /// </summary>
        private void SaveSettings()
        {
            AppSettings.SourceOutputFolder = txtOutputFolder.Text;
            // Compared before ProgramLanguage is overwritten below; done afterwards, the two would
            // always be equal.
            if ((int)AppSettings.ProgramLanguage != cmbLanguage.SelectedIndex)
            {
                languageChanged = true;
            }
            else
            {
                languageChanged = false;
            }
            AppSettings.ProgramLanguage = (SettingEnums.OutputLanguage)cmbLanguage.SelectedIndex;
            AppSettings.EasyDisplayCSharp = (SettingEnums.CSharpDisplayMode)cmbCSharpEasyDisplay.SelectedIndex;
            AppSettings.EasyDisplayVbNet = (SettingEnums.VbNetDisplayMode)cmbVBnetEasyDisplay.SelectedIndex;
        }

        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            // Cancelling the folder browser leaves the text box unchanged.
            DialogResult result = folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                txtOutputFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void btnDisplayFolder_Click(object sender, EventArgs e)
        {
            string folder = txtOutputFolder.Text;
            Process.Start("EXPLORER.EXE", "\"" + folder.Replace("\"", "") + "\"");
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Writes all values to AppSettings and updates LanguageChanged before the dialog
            // closes.
            SaveSettings();
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
