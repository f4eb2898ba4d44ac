/*
 * Shows one row per class definition XML file in the configured read folder and tells subscribers
 * when the chosen class changes. InitializeColumns builds six fixed columns and loads every .xml
 * file through ClassInfoSerializer. Only after that does it attach the RowLeave and RowEnter
 * handlers, so the grid raises no change notifications before it has run. When the user moves to
 * another row, RowLeave reports the row held in currentRowIndex through ClassChanging, and
 * RowEnter then loads the entered row's file and reports it through ClassChanged. Deleting through
 * the context menu removes both the file and the row, renumbers the rows and reports the class now
 * selected, or null when the grid is empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using Models;
using Storage;

namespace Controls
{
    /// <summary>
    /// クラス一覧グリッド
    /// </summary>
    public class ClassGrid : DataGridView
    {
        /// <summary>
        /// 旧データ通知
        /// </summary>
        /// <param name="oldClassData">旧データ</param>
        public delegate void ClassChangingHandler(ClassInfo oldClassData);
        /// <summary>
        /// 新データ通知
        /// </summary>
        /// <param name="newClassData">新データ</param>
        public delegate void ClassChangedHandler(ClassInfo newClassData);


        /// <summary>旧データ出力予定 デリゲート</summary>
        private ClassChangingHandler classChangingHandler;
        /// <summary>新データ出力予定 デリゲート</summary>
        private ClassChangedHandler classChangedHandler;
        /// <summary>旧データ通知イベント</summary>
        public event ClassGrid.ClassChangingHandler ClassChanging
        {
            // The events only combine handlers into the private delegate fields, which the grid
            // invokes directly after a null check.
            add { classChangingHandler += value; }
            remove { classChangingHandler -= value; }
        }
        /// <summary>新データ通知イベント</summary>
        public event ClassGrid.ClassChangedHandler ClassChanged
        {
            add { classChangedHandler += value; }
            remove { classChangedHandler -= value; }
        }


        /// <summary>クラス選択判定用</summary>
        private int currentRowIndex = -1;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClassGrid()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">IContainer</param>
        public ClassGrid(IContainer container)
        {
            // Registering with the container lets the container dispose this grid along with its
            // other components.
            container.Add(this);
            this.InitializeComponent();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void InitializeColumns()
        {
            // Column indexes are fixed from here on: 0 No, 1 output checkbox, 2 ButsuriName, 3
            // RonriName, 4 Comment, 5 file path. Every other method reads cells by these numbers,
            // so reordering or inserting a column shifts what they read.
            this.Columns.Add("No", "No");
            DataGridViewCheckBoxColumn outputColumn = new DataGridViewCheckBoxColumn();
            outputColumn.HeaderText = "出力";
            this.Columns.Add(outputColumn);
            this.Columns.Add("ButsuriName", "クラス物理名");
            this.Columns.Add("RonriName", "クラス論理名");
            this.Columns.Add("Comment", "コメント");
            this.Columns.Add("FilePath", "ファイルパス");

            // With single full-row selection, SelectedRows holds at most one row, which is why the
            // other methods read only SelectedRows[0].
            this.RowHeadersVisible = false;
            this.AllowUserToAddRows = false;
            this.AllowUserToResizeRows = false;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.MultiSelect = false;

            this.Columns[0].Width = 30;
            this.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.Columns[1].Width = 20;
            // The Comment and path columns are hidden but still hold values, which
            // GetSelectedClass, GetCheckedClasses and the row handlers read.
            this.Columns[4].Visible = false;
            this.Columns[5].Visible = false;

            // Calling GetFiles on a folder that does not exist throws DirectoryNotFoundException.
            DirectoryInfo directory = new DirectoryInfo(AppSettings.ReadXmlFolder);
            ClassInfoSerializer serializer = new ClassInfoSerializer();

            //イベントを解除
            RowEnter -= new DataGridViewCellEventHandler(this.ClassGrid_RowEnter);
            // With the handlers detached, adding rows below cannot raise ClassChanging or
            // ClassChanged for each row. Because -= comes before +=, the handlers end up attached
            // exactly once.
            RowLeave -= new DataGridViewCellEventHandler(this.ClassGrid_RowLeave);

            foreach (FileInfo fileInfo in directory.GetFiles())
            {
                // The extension comparison is case-sensitive, so a file ending in .XML is skipped.
                if (fileInfo.Extension != ".xml")
                {
                    continue;
                }
                string xmlFullPath = fileInfo.FullName;
                ClassInfo classData = serializer.Load(xmlFullPath);
                // The No cell is 1-based and stored as a string: the third file added gets "3".
                // The full path goes into hidden column 5, where the row handlers look for it.
                this.Rows.Add((this.Rows.Count + 1).ToString(), classData.IsOutput, classData.ButsuriName, classData.RonriName, classData.Comment, xmlFullPath);
            }
            if (this.SelectedRows != null && 0 < this.SelectedRows.Count)
            {
                // This reads the path of row 0, not of the selected row's index. ClassChanged
                // subscribers must therefore attach before InitializeColumns to receive this first
                // notification.
                string xmlFullPath = (string)this[5, 0].Value;
                ClassInfo classData = serializer.Load(xmlFullPath);
                if (classChangedHandler != null)
                {
                    classChangedHandler(classData);
                }
            }
            if (this.Rows.Count != 0)
            {
                // Marking row 0 as current makes RowEnter ignore a later entry into row 0, which
                // has already been reported above.
                currentRowIndex = 0;
            }
            //イベントを再設定
            RowEnter += new DataGridViewCellEventHandler(this.ClassGrid_RowEnter);
            RowLeave += new DataGridViewCellEventHandler(this.ClassGrid_RowLeave);
        }

        /// <summary>
        /// クラスを取得
        /// </summary>
        /// <returns>クラス情報</returns>
        public ClassInfo GetSelectedClass()
        {
            // The result is built from the cell values, not from the file, so Properties stays
            // empty and IsOutput keeps its default of true. When no row is selected, the method
            // returns null instead.
            ClassInfo classData = new ClassInfo();
            if (this.SelectedRows != null && 0 < this.SelectedRows.Count)
            {
                classData.ButsuriName = Convert.ToString(this.SelectedRows[0].Cells[2].Value);
                classData.RonriName = Convert.ToString(this.SelectedRows[0].Cells[3].Value);
                classData.Comment = Convert.ToString(this.SelectedRows[0].Cells[4].Value);
                classData.FilePath = Convert.ToString(this.SelectedRows[0].Cells[5].Value);
            }
            else
            {
                return null;
            }

            return classData;
        }

        /// <summary>
        /// グリッドのヘッダー名を切り替える
        /// </summary>
        /// <param name="language">プログラム言語</param>
        public void SetLanguageHeaders(SettingEnums.OutputLanguage language)
        {
            // C gets the structure headings; every other language gets the class headings.
            switch (language)
            {
                // This only renames the headers of columns 2 and 3. It needs InitializeColumns to
                // have run first, or Columns[2] is out of range.
                case SettingEnums.OutputLanguage.C:
                    this.Columns[2].HeaderText = "構造体物理名";
                    this.Columns[3].HeaderText = "構造体論理名";
                    return;
                default:
                    this.Columns[2].HeaderText = "クラス物理名";
                    this.Columns[3].HeaderText = "クラス論理名";
                    return;
            }
        }

        /// <summary>
        /// 選択されているクラスを取得
        /// </summary>
        /// <returns>クラス情報リスト</returns>
        public List<ClassInfo> GetCheckedClasses()
        {
            ClassInfo classData = null;
            List<ClassInfo> list = new List<ClassInfo>();

            foreach (DataGridViewRow row in this.Rows)
            {
                // EditedFormattedValue includes a checkbox change the user has not yet committed,
                // so a box just clicked counts at once. The method returns an empty list when no
                // row is checked.
                if (Convert.ToBoolean(row.Cells[1].EditedFormattedValue))
                {
                    // As in GetSelectedClass, each entry carries only the cell values and no
                    // Properties.
                    classData = new ClassInfo();
                    classData.ButsuriName = Convert.ToString(row.Cells[2].EditedFormattedValue);
                    classData.RonriName = Convert.ToString(row.Cells[3].EditedFormattedValue);
                    classData.Comment = Convert.ToString(row.Cells[4].EditedFormattedValue);
                    classData.FilePath = Convert.ToString(row.Cells[5].EditedFormattedValue);
                    list.Add(classData);
                }
            }

            return list;
        }

        /// <summary>
        /// 行選択解除時
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">イベントデータ</param>
        private void ClassGrid_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Row changes made while the grid lacks focus, such as selection changes made from
            // code, send no notification.
            if (!this.Focused)
            {
                return;
            }
            if (this.SelectedRows == null || this.SelectedRows.Count == 0)
            {
                return;
            }

            //旧データ出力
            ClassInfo oldClassData = null;
            // The old data comes from the row recorded in currentRowIndex, not from e.RowIndex.
            // When currentRowIndex is -1 (an empty grid), ClassChanging is not raised.
            if (0 <= currentRowIndex)
            {
                oldClassData = new ClassInfo();
                // The direct string casts rely on these cells holding strings, as
                // InitializeColumns and AddClassRow store them.
                oldClassData.ButsuriName = (string)this[2, currentRowIndex].Value;
                oldClassData.RonriName = (string)this[3, currentRowIndex].Value;
                oldClassData.Comment = (string)this[4, currentRowIndex].Value;
                oldClassData.FilePath = (string)this[5, currentRowIndex].Value;

                if (classChangingHandler != null)
                {
                    classChangingHandler(oldClassData);
                }
            }
        }

        /// <summary>
        /// 行選択時
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">イベントデータ</param>
        private void ClassGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            //クラスリスト以外は処理をしない
            if (!this.Focused || currentRowIndex == e.RowIndex)
            {
                // Re-entering the row already recorded as current would only reload and report the
                // same class again.
                return;
            }
            //新データ出力
            if (this.SelectedRows != null && 0 < this.SelectedRows.Count)
            {
                // Unlike GetSelectedClass, this loads the full class, including its properties,
                // from the file named in column 5.
                string xmlFullPath = (string)this[5, e.RowIndex].Value;
                ClassInfoSerializer serializer = new ClassInfoSerializer();
                ClassInfo newClassData = serializer.Load(xmlFullPath);

                if (classChangedHandler != null)
                {
                    classChangedHandler(newClassData);
                }
            }
            // The index is updated even when no row is selected, so the next RowLeave reports this
            // row as the old data.
            currentRowIndex = e.RowIndex;
        }

        /// <summary>
        /// 削除メニュー 選択時
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">イベントデータ</param>
        private void DeleteMenuItem_Click(object sender, EventArgs e)
        {
            if (this.SelectedRows == null || this.SelectedRows.Count == 0)
            {
                return;
            }

            // The row and its file are removed only when the user confirms with OK.
            DialogResult dialogResult = MessageBox.Show("削除してもよろしいですか？", "クラス削除", MessageBoxButtons.OKCancel);
            if (dialogResult == DialogResult.OK)
            {
                this.DeleteSelectedClass();
            }
        }

        /// <summary>
        /// クラス削除 選択中のクラスをリストから削除します。
        /// </summary>
        private void DeleteSelectedClass()
        {
            if (this.SelectedRows != null && 0 < this.SelectedRows.Count)
            {
                //選択行取得&No列更新
                int rowIdx = this.SelectedRows[0].Index;
                int rowCnt = this.Rows.Count;

                //xmlファイル削除
                string xmlFullPath = Convert.ToString(this.Rows[rowIdx].Cells[5].Value);
                // The file is deleted from disk before the row is removed. If the file is already
                // gone, only the row is removed.
                if (File.Exists(xmlFullPath))
                {
                    File.Delete(xmlFullPath);
                }
                // ClassChanging is not raised for the deleted row, so its data is never reported
                // as the old class.
                this.Rows.RemoveAt(rowIdx);
                if (this.Rows.Count != 0)
                {
                    // Rows after the deleted one move up and are renumbered. For example, with 5
                    // rows and the row at index 1 deleted, rowCnt is 5 and indexes 1 to 3 get the
                    // numbers 2, 3 and 4.
                    for (int i = rowIdx; i < rowCnt - 1; i++)
                    {
                        this.Rows[i].Cells[0].Value = i + 1;
                    }
                }
                if (this.Rows.Count == 0)
                {
                    // With no rows left, currentRowIndex goes back to -1 and subscribers receive
                    // null, which their handlers must accept.
                    currentRowIndex = -1;
                    if (classChangedHandler != null)
                    {
                        classChangedHandler(null);
                    }
                }
                else
                {
                    // If the deleted row was the last one, the report moves to the new last row.
                    // For example, deleting index 4 of 5 leaves 4 rows, so rowIdx becomes 3.
                    if (this.Rows.Count < rowIdx + 1)
                    {
                        rowIdx = this.Rows.Count - 1;
                    }
                    //プロパティリスト更新
                    if (0 <= rowIdx)
                    {
                        // The recorded index is set to the row being reported, so that RowEnter
                        // does not report it a second time.
                        currentRowIndex = rowIdx;
                        string xmlFullPath2 = (string)this[5, rowIdx].Value;
                        ClassInfo classData = new ClassInfoSerializer().Load(xmlFullPath2);

                        if (classChangedHandler != null)
                        {
                            classChangedHandler(classData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// リストの出力可否を変更する
        /// </summary>
        /// <param name="isOutput">出力可否</param>
        public void SetAllOutputFlags(bool isOutput)
        {
            foreach (DataGridViewRow row in this.Rows)
            {
                if (!row.IsNewRow)
                {
                    // This changes only the checkbox cells. Nothing is written to the XML files
                    // here.
                    row.Cells[1].Value = isOutput;
                }
            }
        }

        /// <summary>
        /// クラス追加 リストにクラスを追加する
        /// </summary>
        /// <param name="newItem">追加するクラス情報</param>
        public void AddClassRow(ClassInfo newItem)
        {
            // The path is built from the read folder and ButsuriName, and newItem.FilePath is
            // ignored. For a class named Foo, the path is the read folder plus \Foo.xml. This
            // method only adds the row and does not create the file.
            string name = AppSettings.ReadXmlFolder + "\\" + newItem.ButsuriName + ".xml";
            this.Rows.Add((this.Rows.Count + 1).ToString(), newItem.IsOutput, newItem.ButsuriName, newItem.RonriName, newItem.Comment, name);
            // The new row is selected and recorded as current, so a later RowEnter for it is
            // skipped instead of loading a file that may not exist yet.
            this.Rows[this.Rows.Count - 1].Selected = true;
            currentRowIndex = this.Rows.Count - 1;
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing">解放フラグ</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary> 必要なデザイナ変数です。 </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 右クリックメニューです。 </summary>
        private ContextMenuStrip contextMenu;
        /// <summary> 削除メニューです。 </summary>
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        /// <summary>
        /// 必要なデザイナサポート メソッドです。
        /// コード エディタで、このメソッドの内容を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenu = new ContextMenuStrip(components);
            this.deleteMenuItem = new ToolStripMenuItem();

            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.deleteMenuItem});
            this.contextMenu.Name = "contextMenuStrip1";
            this.contextMenu.Size = new System.Drawing.Size(101, 26);
            this.deleteMenuItem.Name = "tsMenuDelete";
            this.deleteMenuItem.Size = new System.Drawing.Size(100, 22);
            this.deleteMenuItem.Text = "削除";
            this.deleteMenuItem.Click += new System.EventHandler(this.DeleteMenuItem_Click);
            this.ContextMenuStrip = this.contextMenu;

            this.RowTemplate.Height = 21;

            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }
    }
}
