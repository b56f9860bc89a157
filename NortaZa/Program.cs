/*
 * Shows the login dialog and stops unless it returns OK, then gives the login's user and userID to
 * one of two main forms, calls InitArgs and runs it.
 */
using System;
using System.Windows.Forms;

namespace NortaZa
{
    static class Program
    {
        /// <summary>
        /// 程序入口:登录成功后启动主面板(参数 MrcMains 启动另一主面板)
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Login login = new Login();
            if (login.ShowDialog() != DialogResult.OK)
                return;
            // Only an exact first argument "MrcMains" opens MrcMains; no argument or any other
            // value opens MrcMain.
            if (args.Length > 0 && args[0] == "MrcMains")
            {
                MrcMains mains = new MrcMains();
                mains.user = login.user;
                mains.userID = login.userID;
                mains.InitArgs();
                Application.Run(mains);
                return;
            }
            MrcMain main = new MrcMain();
            main.user = login.user;
            main.userID = login.userID;
            main.InitArgs();
            Application.Run(main);
            main.ApplicationExit(); // under Mono, Application.Exit (in Application.Restart) ends Run without raising FormClosed
        }
    }
}
