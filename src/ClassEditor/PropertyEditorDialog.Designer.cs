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
            this.btnDisplayFolder = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOutputFolder = new System.Windows.Forms.TextBox();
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
            // btnDisplayFolder
            // 
            this.btnDisplayFolder.Location = new System.Drawing.Point(289, 16);
            this.btnDisplayFolder.Name = "btnDisplayFolder";
            this.btnDisplayFolder.Size = new System.Drawing.Size(52, 26);
            this.btnDisplayFolder.TabIndex = 3;
            this.btnDisplayFolder.Text = "表示";
            this.btnDisplayFolder.UseVisualStyleBackColor = true;
            this.btnDisplayFolder.Click += new System.EventHandler(this.btnDisplayFolder_Click);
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
            // txtOutputFolder
            // 
            this.txtOutputFolder.BackColor = System.Drawing.SystemColors.Control;
            this.txtOutputFolder.Location = new System.Drawing.Point(80, 18);
            this.txtOutputFolder.Multiline = true;
            this.txtOutputFolder.Name = "txtOutputFolder";
            this.txtOutputFolder.Size = new System.Drawing.Size(203, 22);
            this.txtOutputFolder.TabIndex = 5;
            this.txtOutputFolder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutputFolder_KeyPress);
            // 
            // frmResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(351, 89);
            this.Controls.Add(this.txtOutputFolder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDisplayFolder);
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
        private System.Windows.Forms.Button btnDisplayFolder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOutputFolder;
    }
}
