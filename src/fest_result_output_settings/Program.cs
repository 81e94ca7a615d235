/*
 * Starts the Windows Forms app on an STA thread and runs Form1's message loop until that form
 * closes.
 */
using System;
using System.Windows.Forms;

namespace fest_result_output_settings
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
