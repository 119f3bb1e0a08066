using System;
using System.Windows.Forms;

namespace NetCoreSample
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            try {
                // To customize application configuration such as set high DPI settings or default font,
                // see https://aka.ms/applicationconfiguration.
                ApplicationConfiguration.Initialize();
                // Exceptions thrown while building Form1, or that escape Run, end in the message
                // box below, then the app exits.
                Application.Run(new NetCoreSample.Form1());
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
