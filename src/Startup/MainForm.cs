/*
 * Provides an empty Windows Forms window titled Form1; the constructor runs InitializeComponent,
 * which creates the components container that Dispose later releases.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Startup
{
    public class MainForm : Form
    {
        private System.ComponentModel.IContainer components;

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose (disposing true) and only if it
            // was created; the base Form then frees its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Form1";
        }

        #endregion
    }
}
