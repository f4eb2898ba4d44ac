/*
 * Runs the main editing window: a class grid on the left and, on the right, a property grid
 * showing the selected class, with toolbar actions for new, save, source output and settings. The
 * field saveClassInfo holds a clone of the selected class, taken when that class is loaded or
 * saved. Before the user switches class, adds a class or closes the window, the property grid's
 * rows are copied into the live class object and compared with that clone through Matches. If they
 * differ, the user is asked whether to save through ClassInfoSerializer. Window bounds come from
 * AppSettings on Load and are written back when the form closes.
 */
using ClassEditor;
using Controls;
using Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ClassEditor
{
    /// <summary>
    /// メインフォームクラス
    /// </summary>
    public class MainForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsBtnNew;
        private System.Windows.Forms.ToolStripButton tsBtnSave;
        private System.Windows.Forms.ToolStripButton tsBtnOutput;
        private System.Windows.Forms.ToolStripButton tsBtnSetting;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnClassAllOff;
        private System.Windows.Forms.Button btnClassAllOn;
        private System.Windows.Forms.Button btnPropertyUp;
        private System.Windows.Forms.Button btnPropertyDown;
        private System.Windows.Forms.Button btnGetSetOff;
        private System.Windows.Forms.Button btnGetSetOn;
        private global::Controls.ClassGrid ClassGridView;
        private global::Controls.PropertyGridView PropertyGridView;

        /// <summary>
        /// 保存時点のクラス情報
        /// </summary>
        private global::Models.ClassInfo saveClassInfo;

        private Dictionary<string, global::Models.ClassInfo> searchableClassInfos = new Dictionary<string, global::Models.ClassInfo>();

        /// <summary>
        /// constructor
        /// </summary>
        public MainForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Restores the saved window bounds, builds the columns of both grids and labels the class
        /// grid for the configured language. No type mapper is set here, so the property grid
        /// creates one lazily on its first edit.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {
                // ClassGridView_Resize indexes columns 0 to 3, so it stays detached until
                // InitializeColumns has built them. The finally reattaches it even if loading
                // settings throws, and removing it first keeps it from being attached twice.
                ClassGridView.Resize -= ClassGridView_Resize;

                // The bounds and language read below come from static AppSettings members after
                // this instance's Load.
                global::Models.AppSettings share = new global::Models.AppSettings();
                // 設定ファイルを読み込む
                share.Load();

                // A MainLeft of -1 is taken to mean no saved bounds, and the designer size and
                // position are kept.
                if (global::Models.AppSettings.MainLeft != -1)
                {
                    this.Left = global::Models.AppSettings.MainLeft;
                    this.Top = global::Models.AppSettings.MainTop;
                    this.Width = global::Models.AppSettings.MainWidth;
                    this.Height = global::Models.AppSettings.MainHeight;
                }


                // プロパティグリッドビュー初期化
                PropertyGridView.LoadColumns();
                // クラスグリッドビュー初期化
                ClassGridView.InitializeColumns();

                // Sizes columns 2 and 3 once for the initial width, since no Resize has been
                // handled yet.
                ClassGridView_Resize(null, null);

                this.ClassGridView.SetLanguageHeaders(global::Models.AppSettings.ProgramLanguage);
            }
            finally
            {
                ClassGridView.Resize += ClassGridView_Resize;
            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Bounds are copied into AppSettings before Save so the next Load can restore them.
            // Settings are saved even when no class is selected.
            global::Models.AppSettings.MainLeft = this.Left;
            global::Models.AppSettings.MainTop = this.Top;
            global::Models.AppSettings.MainWidth = this.Width;
            global::Models.AppSettings.MainHeight = this.Height;

            // 設定ファイルを保存
            global::Models.AppSettings share = new global::Models.AppSettings();
            share.Save();

            global::Models.ClassInfo selectedClassInfo = ClassGridView.GetSelectedClass();
            if (selectedClassInfo == null)
            {
                return;
            }

            // The property grid holds the edits, so its rows are copied into the selected class
            // before the comparison, letting Matches see the current state.
            List<global::Models.ItemRecord> propertyInfos = PropertyGridView.GetItems();
            selectedClassInfo.Properties = propertyInfos;

            // A missing snapshot counts as changed here, so a selected class that was never loaded
            // or saved always prompts on close.
            if (this.saveClassInfo == null || !saveClassInfo.Matches(selectedClassInfo))
            {
                // データが変更されている場合は保存します。
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("データが変更されています。保存しますか？", global::Models.AppInfo.Title, MessageBoxButtons.OKCancel);
                // Cancel only skips saving; the form still closes because the handler never sets
                // e.Cancel.
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // クラス情報保存
                    global::Storage.ClassInfoSerializer serialize = new global::Storage.ClassInfoSerializer();
                    serialize.Save(selectedClassInfo);
                }
            }

        }

        /// <summary>
        /// Shows the add dialog and, if it returned OK, settles unsaved edits of the current class.
        /// It then appends any class the dialog produced and empties the property grid for it.
        /// </summary>
        private void tsBtnNew_Click(object sender, EventArgs e)
        {
            AddItemDialog addDialog = new AddItemDialog();
            DialogResult result = addDialog.ShowDialog();
            global::Models.ClassInfo selectedClassInfo;
            List<global::Models.ItemRecord> propertyInfos;
            DialogResult saveResult;
            global::Storage.ClassInfoSerializer serialize;

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                selectedClassInfo = ClassGridView.GetSelectedClass();
                if (selectedClassInfo != null)
                {
                    propertyInfos = PropertyGridView.GetItems();
                    selectedClassInfo.Properties = propertyInfos;

                    // Unlike closing, a missing snapshot skips the prompt here; only a difference
                    // from an existing snapshot asks to save.
                    if (this.saveClassInfo != null && !saveClassInfo.Matches(selectedClassInfo))
                    {
                        // データが変更されている場合は保存します。
                        saveResult = System.Windows.Forms.MessageBox.Show("データが変更されています。保存しますか？", global::Models.AppInfo.Title, MessageBoxButtons.OKCancel);
                        if (saveResult == System.Windows.Forms.DialogResult.OK)
                        {
                            // クラス情報保存
                            serialize = new global::Storage.ClassInfoSerializer();
                            serialize.Save(selectedClassInfo);
                        }
                    }
                }

            }

            // AddedClass is read whatever the dialog result was, and only a non-null value adds a
            // row.
            global::Models.ClassInfo addedClassInfo = addDialog.AddedClass;
            addDialog.Dispose();
            if (addedClassInfo != null)
            {
                // The existing selection is cleared first so the earlier class is not left
                // selected alongside the new row.
                foreach (System.Windows.Forms.DataGridViewRow row in this.ClassGridView.Rows)
                {
                    if (row.Selected == true)
                    {
                        row.Selected = false;
                    }
                }
                this.ClassGridView.AddClassRow(addedClassInfo);

                // ClearRows empties the grid without the RowsAdded numbering, and the placeholder
                // row is re-enabled so the new class can take its first property.
                this.PropertyGridView.ClearRows();
                this.PropertyGridView.AllowUserToAddRows = true;
            }
        }

        /// <summary>
        /// Writes the selected class, with the grid's current rows, through ClassInfoSerializer and
        /// refreshes the snapshot. Nothing happens when no class is selected.
        /// </summary>
        private void tsBtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                global::Models.ClassInfo selectedClassInfo = ClassGridView.GetSelectedClass();
                if (selectedClassInfo == null)
                {
                    return;
                }
                List<global::Models.ItemRecord> propertyInfos = PropertyGridView.GetItems();
                selectedClassInfo.Properties = propertyInfos;

                global::Storage.ClassInfoSerializer serialize = new global::Storage.ClassInfoSerializer();
                serialize.Save(selectedClassInfo);

                // The snapshot is the reference for later change checks. It is taken after Save,
                // so a failed save leaves the edits counted as unsaved.
                saveClassInfo = selectedClassInfo.Clone();

                System.Windows.Forms.MessageBox.Show("保存が完了しました。", "保存完了");
            }
            catch (Exception ex)
            {
                // Any exception from reading the grid or serializing is shown as its full text,
                // including the stack trace.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        private void tsBtnOutput_Click(object sender, EventArgs e)
        {
            global::Models.ClassInfo classInfo = ClassGridView.GetSelectedClass();
            if (classInfo == null)
            {
                return;
            }
            // The file path is the identity used to find the selected class among the checked
            // ones.
            string className = classInfo.FilePath;

            List<global::Models.ClassInfo> allClassInfos = ClassGridView.GetCheckedClasses();
            foreach (global::Models.ClassInfo wkclassinfo in allClassInfos)
            {
                // Grid edits reach the selected class only when it is also checked with IsOutput
                // set; otherwise the dialog receives the Properties the class last held.
                if (wkclassinfo.IsOutput && wkclassinfo.FilePath == className)
                {
                    List<global::Models.ItemRecord> newPropertyInfos = PropertyGridView.GetItems();
                    classInfo.Properties = newPropertyInfos;
                    break;
                }

            }

            // ソース出力画面立ち上げ
            using (var f = new PropertyEditorDialog())
            {
                // The using block disposes the dialog once the modal ShowDialog returns.
                f.SetOutputTargets(classInfo, allClassInfos);

                f.ShowDialog();
            }
        }

        /// <summary>
        /// 設定画面を開きます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsBtnSetting_Click(object sender, EventArgs e)
        {
            // 設定画面立ち上げ
            using (var f = new ViewOptionsDialog())
            {
                f.ShowDialog();

                // Only when the dialog reports a language change are the headers and the type
                // mapper rebuilt for the chosen language.
                if (f.LanguageChanged)
                {
                    // グリッドの内容を再表示
                    this.ClassGridView.SetLanguageHeaders(global::Models.AppSettings.ProgramLanguage);
                    // Replacing the mapper makes later edits of the type column complete names for
                    // the new language.
                    this.PropertyGridView.SetTypeMapper(global::Models.AppSettings.ProgramLanguage);
                }
            }
        }

        /// <summary>
        /// 切替前のクラスの変更を確認し、保存
        /// </summary>
        /// <param name="classInfo"></param>
        private void ClassGridView_CanGridChangeEvent(global::Models.ClassInfo classInfo)
        {
            // Runs before the class grid switches away from classInfo. With no snapshot there is
            // no loaded state to compare, so no prompt appears.
            if (saveClassInfo == null)
            {
                return;
            }

            if (classInfo == null)
            {
                return;
            }

            // Copies the grid's rows into the class being left so Matches sees the unsaved edits.
            List<global::Models.ItemRecord> propertyInfos = PropertyGridView.GetItems();
            classInfo.Properties = propertyInfos;

            if (!saveClassInfo.Matches(classInfo))
            {
                // データが変更されている場合は保存します。
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("データが変更されています。保存しますか？", global::Models.AppInfo.Title, MessageBoxButtons.OKCancel);
                // Under Mono the focus does not return to the class grid when the box closes, and
                // its RowEnter only loads the chosen class while the grid has focus.
                this.ClassGridView.Focus();
                // The handler returns nothing, so declining only skips saving and the switch still
                // goes ahead.
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // クラス情報保存
                    global::Storage.ClassInfoSerializer serialize = new global::Storage.ClassInfoSerializer();
                    serialize.Save(classInfo);
                }
            }
        }

        /// <summary>
        /// 保存対象のクラスを設定
        /// </summary>
        /// <param name="classInfo"></param>
        private void ClassGridView_ClassChangeEvent(global::Models.ClassInfo classInfo)
        {
            // With no class selected, both the snapshot and the property rows are cleared, so the
            // next ClassChanging returns early.
            if (classInfo == null)
            {
                saveClassInfo = null;
                PropertyGridView.Rows.Clear();

                return;
            }

            // The snapshot is taken before the rows are loaded, so later Matches calls measure
            // edits against the class as it arrived.
            this.saveClassInfo = classInfo.Clone();
            this.PropertyGridView.LoadRows(classInfo.Properties);

        }

        /// <summary>
        /// Splits the width left after columns 0 and 1 and a 10-pixel margin evenly between columns
        /// 2 and 3. For example, a width of 331 with columns of 30 and 51 leaves 240, so each gets
        /// 120; an odd remainder is dropped by integer division.
        /// </summary>
        private void ClassGridView_Resize(object sender, EventArgs e)
        {
            int gridWidth = ClassGridView.Width - ClassGridView.Columns[0].Width - ClassGridView.Columns[1].Width - 10;
            int colWidth = gridWidth / 2;

            ClassGridView.Columns[2].Width = colWidth;
            ClassGridView.Columns[3].Width = colWidth;
        }

        /// <summary>
        /// クラスの出力フラグを全部ON
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClassAllOn_Click(object sender, EventArgs e)
        {
            ClassGridView.SetAllOutputFlags(true);
        }

        /// <summary>
        /// クラスの出力フラグを全部OFF
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClassAllOff_Click(object sender, EventArgs e)
        {
            ClassGridView.SetAllOutputFlags(false);
        }

        /// <summary>
        /// getset取得を全部ON
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetSetOn_Click(object sender, EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewRow row in this.PropertyGridView.Rows)
            {
                if (!row.IsNewRow)
                {
                    // Cells 5 and 6 are the Set and Get checkbox columns built by LoadColumns. The
                    // placeholder new row is skipped and left as it is.
                    row.Cells[5].Value = true;
                    row.Cells[6].Value = true;
                }
            }
        }

        /// <summary>
        /// getset取得を全部OFF
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetSetOff_Click(object sender, EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewRow row in this.PropertyGridView.Rows)
            {
                if (!row.IsNewRow)
                {
                    row.Cells[5].Value = false;
                    row.Cells[6].Value = false;
                }
            }
        }

        private void btnPropertyDown_Click(object sender, EventArgs e)
        {
            this.PropertyGridView.MoveRowsDown();
        }

        private void btnPropertyUp_Click(object sender, EventArgs e)
        {
            this.PropertyGridView.MoveRowsUp();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar and a split container: the class grid and its two buttons go on the
        /// left, the property grid and its four buttons on the right. It also wires the class
        /// grid's ClassChanging and ClassChanged events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsBtnNew = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSave = new System.Windows.Forms.ToolStripButton();
            this.tsBtnOutput = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSetting = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ClassGridView = new global::Controls.ClassGrid(this.components);
            this.btnClassAllOff = new System.Windows.Forms.Button();
            this.btnClassAllOn = new System.Windows.Forms.Button();
            this.PropertyGridView = new global::Controls.PropertyGridView(this.components);
            this.btnPropertyUp = new System.Windows.Forms.Button();
            this.btnPropertyDown = new System.Windows.Forms.Button();
            this.btnGetSetOff = new System.Windows.Forms.Button();
            this.btnGetSetOn = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ClassGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PropertyGridView)).BeginInit();
            this.SuspendLayout();

            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsBtnNew,
                this.tsBtnSave,
                this.tsBtnOutput,
                this.tsBtnSetting});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1027, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";

            this.tsBtnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnNew.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnNew.Image")));
            this.tsBtnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnNew.Name = "tsBtnNew";
            this.tsBtnNew.Size = new System.Drawing.Size(36, 22);
            this.tsBtnNew.Text = "新規";
            this.tsBtnNew.Click += new System.EventHandler(this.tsBtnNew_Click);

            this.tsBtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnSave.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSave.Image")));
            this.tsBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSave.Name = "tsBtnSave";
            this.tsBtnSave.Size = new System.Drawing.Size(36, 22);
            this.tsBtnSave.Text = "保存";
            this.tsBtnSave.Click += new System.EventHandler(this.tsBtnSave_Click);

            this.tsBtnOutput.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnOutput.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnOutput.Image")));
            this.tsBtnOutput.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnOutput.Name = "tsBtnOutput";
            this.tsBtnOutput.Size = new System.Drawing.Size(72, 22);
            this.tsBtnOutput.Text = "ソース出力";
            this.tsBtnOutput.Click += new System.EventHandler(this.tsBtnOutput_Click);

            this.tsBtnSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnSetting.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSetting.Image")));
            this.tsBtnSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSetting.Name = "tsBtnSetting";
            this.tsBtnSetting.Size = new System.Drawing.Size(36, 22);
            this.tsBtnSetting.Text = "設定";
            this.tsBtnSetting.Click += new System.EventHandler(this.tsBtnSetting_Click);

            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.ClassGridView);
            this.splitContainer1.Panel1.Controls.Add(this.btnClassAllOff);
            this.splitContainer1.Panel1.Controls.Add(this.btnClassAllOn);
            this.splitContainer1.Panel2.Controls.Add(this.PropertyGridView);
            this.splitContainer1.Panel2.Controls.Add(this.btnPropertyUp);
            this.splitContainer1.Panel2.Controls.Add(this.btnPropertyDown);
            this.splitContainer1.Panel2.Controls.Add(this.btnGetSetOff);
            this.splitContainer1.Panel2.Controls.Add(this.btnGetSetOn);
            this.splitContainer1.Size = new System.Drawing.Size(1027, 561);
            this.splitContainer1.SplitterDistance = 337;
            this.splitContainer1.TabIndex = 1;

            this.ClassGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.ClassGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ClassGridView.Location = new System.Drawing.Point(3, 44);
            this.ClassGridView.Name = "classDataGridView1";
            this.ClassGridView.RowTemplate.Height = 21;
            this.ClassGridView.Size = new System.Drawing.Size(331, 514);
            this.ClassGridView.TabIndex = 2;
            this.ClassGridView.ClassChanging += new global::Controls.ClassGrid.ClassChangingHandler(this.ClassGridView_CanGridChangeEvent);
            this.ClassGridView.ClassChanged += new global::Controls.ClassGrid.ClassChangedHandler(this.ClassGridView_ClassChangeEvent);

            this.btnClassAllOff.Location = new System.Drawing.Point(87, 14);
            this.btnClassAllOff.Name = "btnClassAllOff";
            this.btnClassAllOff.Size = new System.Drawing.Size(73, 24);
            this.btnClassAllOff.TabIndex = 1;
            this.btnClassAllOff.Text = "全出力OFF";
            this.btnClassAllOff.UseVisualStyleBackColor = true;
            this.btnClassAllOff.Click += new System.EventHandler(this.btnClassAllOff_Click);

            this.btnClassAllOn.Location = new System.Drawing.Point(6, 14);
            this.btnClassAllOn.Name = "btnClassAllOn";
            this.btnClassAllOn.Size = new System.Drawing.Size(75, 24);
            this.btnClassAllOn.TabIndex = 0;
            this.btnClassAllOn.Text = "全出力ON";
            this.btnClassAllOn.UseVisualStyleBackColor = true;
            this.btnClassAllOn.Click += new System.EventHandler(this.btnClassAllOn_Click);

            this.PropertyGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.PropertyGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PropertyGridView.Location = new System.Drawing.Point(3, 44);
            this.PropertyGridView.Name = "propertyDataGridView1";
            this.PropertyGridView.RowTemplate.Height = 21;
            this.PropertyGridView.Size = new System.Drawing.Size(680, 514);
            this.PropertyGridView.TabIndex = 4;

            this.btnPropertyUp.Location = new System.Drawing.Point(228, 14);
            this.btnPropertyUp.Name = "btnPropertyUp";
            this.btnPropertyUp.Size = new System.Drawing.Size(55, 24);
            this.btnPropertyUp.TabIndex = 3;
            this.btnPropertyUp.Text = "▲";
            this.btnPropertyUp.UseVisualStyleBackColor = true;
            this.btnPropertyUp.Click += new System.EventHandler(this.btnPropertyUp_Click);

            this.btnPropertyDown.Location = new System.Drawing.Point(165, 14);
            this.btnPropertyDown.Name = "btnPropertyDown";
            this.btnPropertyDown.Size = new System.Drawing.Size(57, 24);
            this.btnPropertyDown.TabIndex = 2;
            this.btnPropertyDown.Text = "▼";
            this.btnPropertyDown.UseVisualStyleBackColor = true;
            this.btnPropertyDown.Click += new System.EventHandler(this.btnPropertyDown_Click);

            this.btnGetSetOff.Location = new System.Drawing.Point(87, 14);
            this.btnGetSetOff.Name = "btnGetSetOff";
            this.btnGetSetOff.Size = new System.Drawing.Size(72, 24);
            this.btnGetSetOff.TabIndex = 1;
            this.btnGetSetOff.Text = "すべてOFF";
            this.btnGetSetOff.UseVisualStyleBackColor = true;
            this.btnGetSetOff.Click += new System.EventHandler(this.btnGetSetOff_Click);

            this.btnGetSetOn.Location = new System.Drawing.Point(12, 14);
            this.btnGetSetOn.Name = "btnGetSetOn";
            this.btnGetSetOn.Size = new System.Drawing.Size(69, 25);
            this.btnGetSetOn.TabIndex = 0;
            this.btnGetSetOn.Text = "すべてON";
            this.btnGetSetOn.UseVisualStyleBackColor = true;
            this.btnGetSetOn.Click += new System.EventHandler(this.btnGetSetOn_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1027, 586);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmMain";
            this.Text = "Dekosaku";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ClassGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PropertyGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
