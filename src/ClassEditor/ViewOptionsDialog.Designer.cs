using System.Windows.Forms;
namespace ClassEditor
{
    partial class ViewOptionsDialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDisplayFolder = new System.Windows.Forms.Button();
            this.btnSelectFolder = new System.Windows.Forms.Button();
            this.txtOutputFolder = new System.Windows.Forms.TextBox();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlVbnet = new System.Windows.Forms.Panel();
            this.cmbVBnetEasyDisplay = new System.Windows.Forms.ComboBox();
            this.pnlCSharp = new System.Windows.Forms.Panel();
            this.cmbCSharpEasyDisplay = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1.SuspendLayout();
            this.pnlVbnet.SuspendLayout();
            this.pnlCSharp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDisplayFolder);
            this.groupBox1.Controls.Add(this.btnSelectFolder);
            this.groupBox1.Controls.Add(this.txtOutputFolder);
            this.groupBox1.Controls.Add(this.cmbLanguage);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.pnlVbnet);
            this.groupBox1.Controls.Add(this.pnlCSharp);
            this.groupBox1.Location = new System.Drawing.Point(6, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(389, 97);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ソース情報";
            // 
            // btnDisplayFolder
            // 
            this.btnDisplayFolder.Location = new System.Drawing.Point(333, 18);
            this.btnDisplayFolder.Name = "btnDisplayFolder";
            this.btnDisplayFolder.Size = new System.Drawing.Size(40, 23);
            this.btnDisplayFolder.TabIndex = 5;
            this.btnDisplayFolder.Text = "表示";
            this.btnDisplayFolder.UseVisualStyleBackColor = true;
            this.btnDisplayFolder.Click += new System.EventHandler(this.btnDisplayFolder_Click);
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.Location = new System.Drawing.Point(292, 18);
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Size = new System.Drawing.Size(40, 23);
            this.btnSelectFolder.TabIndex = 4;
            this.btnSelectFolder.Text = "…";
            this.btnSelectFolder.UseVisualStyleBackColor = true;
            this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // txtOutputFolder
            // 
            this.txtOutputFolder.Location = new System.Drawing.Point(104, 20);
            this.txtOutputFolder.Name = "txtOutputFolder";
            this.txtOutputFolder.Size = new System.Drawing.Size(182, 19);
            this.txtOutputFolder.TabIndex = 3;
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Items.AddRange(new object[] {
            "C言語",
            "C++",
            "C#",
            "Vb.net",
            "Vb6",
            "Java"});
            this.cmbLanguage.Location = new System.Drawing.Point(104, 56);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(109, 20);
            this.cmbLanguage.TabIndex = 2;
            this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "プログラム言語：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ソース出力フォルダ：";
            // 
            // pnlVbnet
            // 
            this.pnlVbnet.Controls.Add(this.cmbVBnetEasyDisplay);
            this.pnlVbnet.Location = new System.Drawing.Point(243, 48);
            this.pnlVbnet.Name = "pnlVbnet";
            this.pnlVbnet.Size = new System.Drawing.Size(137, 31);
            this.pnlVbnet.TabIndex = 6;
            // 
            // cmbVBnetEasyDisplay
            // 
            this.cmbVBnetEasyDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVBnetEasyDisplay.FormattingEnabled = true;
            this.cmbVBnetEasyDisplay.Items.AddRange(new object[] {
            "通常表示",
            "連結表示",
            "自動実装",
            "自動実装初期化"});
            this.cmbVBnetEasyDisplay.Location = new System.Drawing.Point(9, 6);
            this.cmbVBnetEasyDisplay.Name = "cmbVBnetEasyDisplay";
            this.cmbVBnetEasyDisplay.Size = new System.Drawing.Size(121, 20);
            this.cmbVBnetEasyDisplay.TabIndex = 0;
            // 
            // pnlCSharp
            // 
            this.pnlCSharp.Controls.Add(this.cmbCSharpEasyDisplay);
            this.pnlCSharp.Location = new System.Drawing.Point(243, 49);
            this.pnlCSharp.Name = "pnlCSharp";
            this.pnlCSharp.Size = new System.Drawing.Size(137, 31);
            this.pnlCSharp.TabIndex = 7;
            // 
            // cmbCSharpEasyDisplay
            // 
            this.cmbCSharpEasyDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCSharpEasyDisplay.FormattingEnabled = true;
            this.cmbCSharpEasyDisplay.Items.AddRange(new object[] {
            "通常表示",
            "連結表示",
            "自動実装",
            "自動実装初期化"});
            this.cmbCSharpEasyDisplay.Location = new System.Drawing.Point(9, 5);
            this.cmbCSharpEasyDisplay.Name = "cmbCSharpEasyDisplay";
            this.cmbCSharpEasyDisplay.Size = new System.Drawing.Size(121, 20);
            this.cmbCSharpEasyDisplay.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(128, 112);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(70, 26);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "登録";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(204, 112);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(69, 26);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(403, 148);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定画面";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlVbnet.ResumeLayout(false);
            this.pnlCSharp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlCSharp;
        private System.Windows.Forms.ComboBox cmbCSharpEasyDisplay;
        private System.Windows.Forms.Panel pnlVbnet;
        private System.Windows.Forms.ComboBox cmbVBnetEasyDisplay;
        private System.Windows.Forms.Button btnDisplayFolder;
        private System.Windows.Forms.Button btnSelectFolder;
        private System.Windows.Forms.TextBox txtOutputFolder;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
        private FolderBrowserDialog folderBrowserDialog1;
    }
}
