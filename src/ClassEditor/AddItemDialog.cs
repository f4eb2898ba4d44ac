/*
 * Collects a physical name, logical name and comment for a new class, checks the physical name,
 * writes the class to its own XML file and hands it back through AddedClass. The dialog result
 * starts as Cancel and becomes OK only after a successful save, so a caller should read AddedClass
 * only when ShowDialog returns OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Models;
using Storage;

namespace ClassEditor
{
    public partial class AddItemDialog : Form
    {
        private ClassInfo addedClass;

        public AddItemDialog()
        {
            InitializeComponent();
            // Set here so that leaving through the close button or the window frame reports Cancel
            // to the caller.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 登録したクラス情報
        /// </summary>
        public ClassInfo AddedClass
        {
            get
            {
                return addedClass;
            }
            set
            {
                addedClass = value;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtButsuriName.Text == "")
            {
                MessageBox.Show("物理名は必須項目です。");
                return;
            }
            // The XML file is named after the physical name, so it must be a valid file name and
            // must not be the file of an existing class, which would be overwritten.
            if (txtButsuriName.Text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                MessageBox.Show("物理名に使用できない文字が含まれています。");
                return;
            }
            // For a physical name Order this builds ReadXmlFolder\Order.xml, and the same path
            // becomes the FilePath of the new class.
            string filePath = AppSettings.ReadXmlFolder + "\\" + txtButsuriName.Text + ".xml";
            if (File.Exists(filePath))
            {
                MessageBox.Show("同じ物理名のクラスが既に存在します。");
                return;
            }

            addedClass = new ClassInfo();
            addedClass.ButsuriName = txtButsuriName.Text;
            addedClass.RonriName = txtRonriName.Text;
            addedClass.Comment = txtComment.Text;
            // New classes start marked for code output, so the output dialog picks them up without
            // the user checking them.
            addedClass.IsOutput = true;
            addedClass.FilePath = filePath;

            // XMLに保存する
            ClassInfoSerializer serializer = new ClassInfoSerializer();
            serializer.Save(addedClass);

            // Set only after the save has finished, so an exception from the serializer leaves the
            // result at Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
