/*
 * Starts the editor. It shows the main form with KeyPreview on, so the form sees key presses
 * before its child controls, and hands the form to the shared application manager. The manager
 * runs only if initialization succeeds; otherwise a message is shown and the program exits.
 */
using System;
using System.Windows.Forms;

namespace _3DMapEditor
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var mainform = new MainForm();
            mainform.Show();
            mainform.KeyPreview = true;
            ApplicationManager application_manager = ApplicationManager.GetInstance();
            if (!application_manager.Initialize(mainform))
            {
                MessageBox.Show("アプリケーションの初期化に失敗しました");
                return;
            }
            application_manager.Run();
        }
    }
}
