/*
 * Starts the Windows Forms app: turns on visual styles, sets the default text rendering, then runs
 * Form1 until it closes.
 */
using System;
using System.Windows.Forms;

namespace LOTO_WinChecker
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
