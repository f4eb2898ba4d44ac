/*
 * Starts the Windows Forms application: enables visual styles, sets text rendering, then runs
 * ClassEditor.MainForm on an STA thread.
 */
using System;
using System.Windows.Forms;
namespace Startup
{
    static class CodeWriterBase
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ClassEditor.MainForm());
		}
	}
}
