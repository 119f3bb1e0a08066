/*
 * The entry point refuses to start unless Genji.dll sits in the executable's folder. It then runs
 * Form1 on an STA thread, as WinForms requires.
 */
using System;
using System.Windows.Forms;

namespace NetFrameworkSample
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            if( !System.IO.File.Exists(Application.StartupPath + "\\Genji.dll") )
            {
                MessageBox.Show(Application.StartupPath + "\\Genji.dllが見つかりません.API DLLを EXEと同じフォルダにコピーしてください");
                return;
            }
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
