namespace ClassEditor
{
    partial class PropertyEditorDialog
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
            this.btnOutputStart = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnFolderSelect = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblOutputFolder = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnOutputStart
            // 
            this.btnOutputStart.Location = new System.Drawing.Point(96, 51);
            this.btnOutputStart.Name = "btnOutputStart";
            this.btnOutputStart.Size = new System.Drawing.Size(73, 26);
            this.btnOutputStart.TabIndex = 0;
            this.btnOutputStart.Text = "出力開始";
            this.btnOutputStart.UseVisualStyleBackColor = true;
            this.btnOutputStart.Click += new System.EventHandler(this.btnOutputStart_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(175, 51);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(73, 26);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnFolderSelect
            // 
            this.btnFolderSelect.Location = new System.Drawing.Point(289, 16);
            this.btnFolderSelect.Name = "btnFolderSelect";
            this.btnFolderSelect.Size = new System.Drawing.Size(52, 26);
            this.btnFolderSelect.TabIndex = 3;
            this.btnFolderSelect.Text = "表示";
            this.btnFolderSelect.UseVisualStyleBackColor = true;
            this.btnFolderSelect.Click += new System.EventHandler(this.btnFolderSelect_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "出力フォルダ：";
            // 
            // lblOutputFolder
            // 
            this.lblOutputFolder.BackColor = System.Drawing.SystemColors.Control;
            this.lblOutputFolder.Location = new System.Drawing.Point(80, 18);
            this.lblOutputFolder.Multiline = true;
            this.lblOutputFolder.Name = "lblOutputFolder";
            this.lblOutputFolder.Size = new System.Drawing.Size(203, 22);
            this.lblOutputFolder.TabIndex = 5;
            this.lblOutputFolder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lblOutputFolder_KeyPress);
            // 
            // frmResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(351, 89);
            this.Controls.Add(this.lblOutputFolder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnFolderSelect);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOutputStart);
            this.Name = "frmResult";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "出力画面";
            this.Load += new System.EventHandler(this.PropertyEditorDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnOutputStart;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnFolderSelect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox lblOutputFolder;
    }
}
