/*
 * Extends DataGridView into the property editor, with seven columns: number, data type,
 * ButsuriName, LogicalName, initial value, and the Set and Get checkboxes. Each row holds one
 * ItemRecord; LoadRows fills the rows and GetItems reads them back. LoadColumns must run before
 * rows are loaded, since the handlers index cells by position 0 to 6. A RowsAdded handler numbers
 * rows the user adds and ticks their Set and Get boxes; LoadColumns, LoadRows and ClearRows detach
 * it while they change rows themselves. Editing the type cell passes the text through a
 * TypeNameMapper chosen by output language, and delete and up/down moves rearrange rows by
 * swapping cell values.
 */
using ClassEditor;
using Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Controls
{
    /// <summary>
    /// プロパティ情報用のグリッドビューコントロールです。
    /// </summary>
    public class PropertyGridView : DataGridView
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;

        /// <summary>
        /// constructor
        /// </summary>
        public PropertyGridView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="container"></param>
        public PropertyGridView(System.ComponentModel.IContainer container)
        {
            // Registering with the container lets the owner dispose this grid along with its other
            // components.
            container.Add(this);

            this.InitializeComponent();
        }

        /// <summary>
        /// 型名補完用インスタンス
        /// </summary>
        Converters.TypeNameMapper typeMapper;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds a context menu with one delete item and wires the cell and key handlers. RowsAdded
        /// is not wired here but at the end of LoadColumns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);

            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(100, 22);
            this.toolStripMenuItem1.Text = "削除";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.ToolStripMenuDelete_Click);

            this.ContextMenuStrip = this.contextMenuStrip1;
            this.RowTemplate.Height = 21;
            this.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.PropertyGridView_CellDoubleClick);
            this.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.PropertyGridView_CellEndEdit);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PropertyGridView_KeyDown);
            this.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.PropertyGridView_CellEnter);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// グリッドを初期化します。
        /// </summary>
        public void LoadColumns()
        {
            try
            {
                // Each call appends seven columns, so the positions 0 to 6 used throughout this
                // class hold only after a single call. The numbering handler is kept off while
                // columns are built and is attached in finally.
                this.RowsAdded -= PropertyGridView_RowsAdded;

                // ヘッダの作成
                this.Columns.Add("No", "No");
                // Numbers are written by code, never typed.
                this.Columns[0].ReadOnly = true;
                this.Columns.Add("DataType", "データ型");
                this.Columns.Add("Butsuri", "物理名");
                this.Columns.Add("Ronri", "論理名");
                this.Columns.Add("InitValue", "初期値");
                // Columns 5 and 6 are the Set and Get checkboxes, read back as booleans in
                // GetItems.
                DataGridViewCheckBoxColumn check1 = new DataGridViewCheckBoxColumn();
                check1.HeaderText = "Set";
                this.Columns.Add(check1);
                DataGridViewCheckBoxColumn check2 = new DataGridViewCheckBoxColumn();
                check2.HeaderText = "Get";
                this.Columns.Add(check2);

                this.RowHeadersVisible = true;

                // 新規レコード用の空白行を表示する設定
                this.AllowUserToAddRows = true;

                this.RowHeadersWidth -= 15;

                // Noの書式を右寄せに変更
                this.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.Columns[0].Width = 30;

                // The checkbox columns fit their content; the text columns keep their default
                // sizing.
                this.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            }
            finally
            {
                this.RowsAdded += PropertyGridView_RowsAdded;
            }

        }

        public void SetTypeMapper(global::Models.SettingEnums.OutputLanguage language)
        {
            // Replaces the mapper that CellEndEdit uses for the type column.
            this.typeMapper = CreateTypeMapper(language);
        }

        /// <summary>
        /// Maps each language to its TypeNameMapper: the enum value C yields CSharpTypeMapper, and
        /// CSharp yields ShorthandTypeMapper. A value without a case returns null, which
        /// CellEndEdit treats as no completion.
        /// </summary>
        private Converters.TypeNameMapper CreateTypeMapper(global::Models.SettingEnums.OutputLanguage language)
        {
            Converters.TypeNameMapper mapper = null;
            switch (language)
            {
                case global::Models.SettingEnums.OutputLanguage.C:
                    mapper = new Converters.CSharpTypeMapper();
                    break;
                case global::Models.SettingEnums.OutputLanguage.Cpp:
                    mapper = new Converters.CppTypeMapper();
                    break;
                case global::Models.SettingEnums.OutputLanguage.CSharp:
                    mapper = new Converters.ShorthandTypeMapper();
                    break;
                case global::Models.SettingEnums.OutputLanguage.Java:
                    mapper = new Converters.JavaTypeMapper();
                    break;
                case global::Models.SettingEnums.OutputLanguage.Vb6:
                    mapper = new Converters.VbTypeMapper();
                    break;
                case global::Models.SettingEnums.OutputLanguage.VbNet:
                    mapper = new Converters.VbNetTypeMapper();
                    break;
            }

            return mapper;

        }



        /// <summary>
        /// Replaces all rows with one row per ItemRecord, in list order, keeping each record's Set
        /// and Get values.
        /// </summary>
        public void LoadRows(List<global::Models.ItemRecord> items)
        {
            try
            {
                // Attached, the RowsAdded handler would write its own numbers and true Set and Get
                // values into the loaded rows.
                this.RowsAdded -= new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.PropertyGridView_RowsAdded);

                this.Rows.Clear();

                // プロパティ情報から、順番にグリッドの行に展開
                foreach (global::Models.ItemRecord item in items)
                {
                    // The number is Rows.Count before the add. Count includes the placeholder row
                    // while AllowUserToAddRows is on, so after Clear it is 1 and the items get 1,
                    // 2, 3 in turn.
                    this.Rows.Add(
                        this.Rows.Count.ToString(),
                        item.DataType,
                        item.ButsuriName,
                        item.LogicalName,
                        item.InitValue,
                        item.SetEnabled,
                        item.GetEnabled
                        );
                }
            }
            finally
            {
                this.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.PropertyGridView_RowsAdded);
            }

        }

        /// <summary>
        /// Fires when the user starts a row in the placeholder: a new placeholder is added at
        /// e.RowIndex, and the row just begun sits one above it. With data rows 0 and 1, typing in
        /// row 2 adds a placeholder at 3, so target is 2 and Count is 4. That row is numbered 3 and
        /// its Set and Get boxes are ticked.
        /// </summary>
        private void PropertyGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            int target = e.RowIndex - 1;
            if (target < 0)
            {
                target = 0;
            }
            // 別のセットに切り替えた場合
            if (this.Rows[0].IsNewRow)
            {
                // 例外回避
                return;
            }
            this.Rows[target].Cells[0].Value = (this.Rows.Count - 1).ToString();
            this.Rows[target].Cells[5].Value = true;
            this.Rows[target].Cells[6].Value = true;

        }

        /// <summary>
        /// グリッドの内容から、プロパティ情報一覧を取得します。
        /// </summary>
        /// <returns>プロパティ情報リスト</returns>
        public List<global::Models.ItemRecord> GetItems()
        {

            // Builds one ItemRecord per data row in grid order, skipping the placeholder.
            // EditedFormattedValue is read so a cell still being edited contributes its pending
            // text.
            List<global::Models.ItemRecord> itemList = new List<global::Models.ItemRecord>();

            global::Models.ItemRecord newItem = null;

            int rowCount = this.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                if (!this.Rows[i].IsNewRow)
                {
                    newItem = new global::Models.ItemRecord();
                    newItem.DataType = System.Convert.ToString(this.Rows[i].Cells[1].EditedFormattedValue);
                    newItem.ButsuriName = System.Convert.ToString(this.Rows[i].Cells[2].EditedFormattedValue);
                    newItem.LogicalName = System.Convert.ToString(this.Rows[i].Cells[3].EditedFormattedValue);
                    newItem.InitValue = System.Convert.ToString(this.Rows[i].Cells[4].EditedFormattedValue);
                    newItem.SetEnabled = System.Convert.ToBoolean(this.Rows[i].Cells[5].EditedFormattedValue);
                    newItem.GetEnabled = System.Convert.ToBoolean(this.Rows[i].Cells[6].EditedFormattedValue);
                    itemList.Add(newItem);
                }
            }

            return itemList;

        }

        private void PropertyGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // ヘッダ部分の場合は、後続の処理しない
            if (e.RowIndex == -1)
            {
                return;
            }



            // Column 3 holds LogicalName and switches input to Hiragana; every other column leaves
            // the IME uncontrolled.
            if (e.ColumnIndex == 3)
            {
                this.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            }
            else
            {
                this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            }

        }

        /// <summary>
        /// Runs when a cell edit ends. Only the data type column is rewritten, with the mapper's
        /// completion of the typed text.
        /// </summary>
        private void PropertyGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string text = System.Convert.ToString(this[e.ColumnIndex, e.RowIndex].EditedFormattedValue);

            // MainForm's Load never calls SetTypeMapper, so the first edit builds a mapper from
            // the current language setting.
            if (this.typeMapper == null)
            {
                this.typeMapper = this.CreateTypeMapper(global::Models.AppSettings.ProgramLanguage);
            }

            if (e.ColumnIndex == 1)
            {
                if (this.typeMapper != null)
                {
                    string result = this.typeMapper.MapTypeName(text);

                    // 型を補完します
                    this[e.ColumnIndex, e.RowIndex].Value = result;

                }

            }


        }

        /// <summary>
        /// Backspaceボタン押下したら、値自体を空白にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PropertyGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace empties the whole cell and opens the editor without selecting its text, so
            // typing continues from an empty value.
            if (e.KeyCode == System.Windows.Forms.Keys.Back)
            {
                int column = this.CurrentCell.ColumnIndex;
                int row = this.CurrentCell.RowIndex;

                this[column, row].Value = "";
                this.BeginEdit(false);
            }
        }

        /// <summary>
        /// ダブルクリックで編集モードにする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PropertyGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.BeginEdit(false);
        }

        /// <summary>
        /// 削除メニュー押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuDelete_Click(object sender, EventArgs e)
        {
            // Takes rows from the selected cells first, falling back to fully selected rows. They
            // come in descending order so each RemoveAt leaves the indices still to be removed
            // unchanged. With rows 1 and 3 selected, 3 goes before 1; removing 1 first would shift
            // the old row 3 to 2.
            List<int> rowIndex = GetSelectedCellRows(false);
            if (rowIndex.Count == 0)
            {
                // セルが選択されていない場合は、選択行から特定する
                rowIndex = GetSelectedRows(false);
            }

            foreach (int index in rowIndex)
            {
                // The placeholder row is skipped because the grid cannot remove it.
                if (!this.Rows[index].IsNewRow)
                {
                    this.Rows.RemoveAt(index);
                }
            }

            int Count = 0;
            // Renumbers from 1, treating the last row as the placeholder and leaving it
            // unnumbered.
            for (int i = 0; i < this.Rows.Count - 1; i++)
            {

                this.Rows[i].Cells[0].Value = (Count + 1).ToString();
                Count = Count + 1;
            }

        }

        public void ClearRows()
        {
            // The numbering handler is detached during Clear so it cannot act on the placeholder
            // alone.
            this.RowsAdded -= PropertyGridView_RowsAdded;
            this.Rows.Clear();

            this.RowsAdded += PropertyGridView_RowsAdded;
        }


        /// <summary>
        /// Tries whole-row selection first and falls back to the rows of selected cells only when
        /// no row was moved.
        /// </summary>
        public void MoveRowsUp()
        {
            bool selectResult = MoveSelectedRowsUp();
            if (!selectResult)
            {
                MoveSelectedCellRowsUp();
            }
        }

        private bool MoveSelectedRowsUp()
        {
            bool result = false;

            if (this.SelectedRows == null || this.SelectedRows.Count == 0)
            {
                return result;
            }

            // Ascending order moves a block up in step: rows 2 and 3 swap with rows 1 and then 2,
            // ending at 1 and 2.
            List<int> rowList = GetSelectedRows(true);

            // 先頭行が選択されていたら、処理しない
            if (rowList[0] == 0)
            {
                return result;
            }
            result = true;
            foreach (int row in rowList)
            {
                this.Rows[row].Selected = false;
                // The selection moves with the data, so repeated clicks keep moving the same rows.
                this.Rows[row - 1].Selected = true;

                object wk = null;
                // Column 0 is left alone, so the numbers stay in place while the data moves.
                for (int col = this.Columns.Count, j = 1; j < col; j++)
                {
                    wk = this.Rows[row - 1].Cells[j].Value;
                    this.Rows[row - 1].Cells[j].Value = this.Rows[row].Cells[j].Value;
                    this.Rows[row].Cells[j].Value = wk;
                }

            }


            return result;

        }

        private void MoveSelectedCellRowsUp()
        {

            if (this.SelectedCells == null || this.SelectedCells.Count == 0)
            {
                return;
            }

            List<int> rowList = GetSelectedCellRows(true);
            if (rowList[0] == 0)
            {
                return;
            }

            foreach (int row in rowList)
            {

                this.Rows[row].Selected = false;
                this.Rows[row - 1].Selected = true;

                object wk = null;
                for (int col = this.Columns.Count, j = 1; j < col; j++)
                {
                    wk = this.Rows[row - 1].Cells[j].Value;
                    this.Rows[row - 1].Cells[j].Value = this.Rows[row].Cells[j].Value;
                    this.Rows[row].Cells[j].Value = wk;
                }
            }

        }


        public void MoveRowsDown()
        {
            bool selectResult = MoveSelectedRowsDown();
            if (!selectResult)
            {
                MoveSelectedCellRowsDown();
            }
        }

        private bool MoveSelectedRowsDown()
        {
            bool result = false;
            if (this.SelectedRows == null || this.SelectedRows.Count == 0)
            {
                return result;
            }

            //最終行はNewRow
            int lastRow = this.Rows.Count;

            int index = this.SelectedRows[this.SelectedRows.Count - 1].Index;
            if (index >= lastRow - 2)
            {
                return result;
            }
            result = true;

            // Descending order moves a block down in step: row 2 swaps with 3, then row 1 with 2,
            // ending at 2 and 3.
            List<int> rowList = GetSelectedRows(false);
            foreach (int row in rowList)
            {
                this.Rows[row].Selected = false;
                this.Rows[row + 1].Selected = true;

                object wk = null;
                for (int col = this.Columns.Count, j = 1; j < col; j++)
                {
                    wk = this.Rows[row + 1].Cells[j].Value;
                    this.Rows[row + 1].Cells[j].Value = this.Rows[row].Cells[j].Value;
                    this.Rows[row].Cells[j].Value = wk;
                }

            }

            return result;
        }

        private void MoveSelectedCellRowsDown()
        {
            if (this.SelectedCells == null || this.SelectedCells.Count == 0)
            {
                return;
            }

            //最終行はNewRow
            int lastRow = this.Rows.Count;

            // Checked against the same placeholder bound, using the row of the last selected cell.
            int index = this.SelectedCells[this.SelectedCells.Count - 1].RowIndex;
            if (index >= lastRow - 2)
            {
                return;
            }

            List<int> rowList = GetSelectedCellRows(false);
            foreach (int row in rowList)
            {
                this.Rows[row].Selected = false;
                this.Rows[row + 1].Selected = true;

                object wk = null;
                for (int col = this.Columns.Count, j = 1; j < col; j++)
                {
                    wk = this.Rows[row + 1].Cells[j].Value;
                    this.Rows[row + 1].Cells[j].Value = this.Rows[row].Cells[j].Value;
                    this.Rows[row].Cells[j].Value = wk;
                }

            }
        }


        /// <summary>
        /// Collects distinct row indices in ascending order through the SortedList keys, reversing
        /// them when ascending is false.
        /// </summary>
        private List<int> GetSelectedRows(bool ascending)
        {
            SortedList<int, int> uniqueList = new SortedList<int, int>();

            for (int i = 0, j = this.SelectedRows.Count; i < j; i++)
            {
                DataGridViewRow row = this.SelectedRows[i];
                if (!uniqueList.ContainsKey(row.Index))
                {
                    uniqueList.Add(row.Index, row.Index);
                }

            }

            List<int> rowList = new List<int>();
            foreach (int val in uniqueList.Keys)
            {
                rowList.Add(val);
            }

            if (!ascending)
            {
                rowList.Reverse();
            }

            return rowList;
        }

        /// <summary>
        /// Several cells on one row count once: cells on rows 4, 2 and 4 give [2, 4], or [4, 2]
        /// descending.
        /// </summary>
        private List<int> GetSelectedCellRows(bool ascending)
        {
            SortedList<int, int> uniqueList = new SortedList<int, int>();

            for (int i = 0, j = this.SelectedCells.Count; i < j; i++)
            {
                DataGridViewCell cell = this.SelectedCells[i];
                if (!uniqueList.ContainsKey(cell.RowIndex))
                {
                    uniqueList.Add(cell.RowIndex, cell.RowIndex);
                }
            }

            List<int> rowList = new List<int>();
            foreach (int val in uniqueList.Keys)
            {
                rowList.Add(val);
            }

            if (!ascending)
            {
                rowList.Reverse();
            }

            return rowList;
        }

    }
}
