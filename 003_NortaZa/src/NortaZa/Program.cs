using System;
using System.Windows.Forms;

namespace NortaZa
{
    static class Program
    {
        /// <summary>
        /// 程序入口:登录成功后启动主面板
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Login login = new Login();
            if (login.ShowDialog() != DialogResult.OK)
                return;
            MrcMain main = new MrcMain();
            main.user = login.user;
            main.userID = login.userID;
            main.InitArgs();
            Application.Run(main);
        }
    }
}
