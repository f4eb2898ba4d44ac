using System;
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
            // Starting as Cancel means closing by any route other than a successful add reports
            // Cancel to the caller.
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

            addedClass = new ClassInfo();
            addedClass.ButsuriName = txtButsuriName.Text;
            addedClass.RonriName = txtRonriName.Text;
            addedClass.Comment = txtComment.Text;
            addedClass.IsOutput = true;
            // The XML file is named after the physical name, so adding a class with an existing
            // physical name writes to the same path.
            string filePath = AppSettings.ReadXmlFolder + "\\" + addedClass.ButsuriName + ".xml";
            addedClass.FilePath = filePath;

            // XMLに保存する
            ClassInfoSerializer serializer = new ClassInfoSerializer();
            serializer.Save(addedClass);

            // Set only after the save returns, so OK means the file was written.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
