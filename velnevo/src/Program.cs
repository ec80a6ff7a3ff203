/*
 * Starts the program: it makes the workSpace folder beside the executable, loads saved settings
 * from set.dat when that file exists, and then runs the message loop on the main window.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace velnevo
{
    static class Program
    {
        /// <summary>
        /// 设置文件，在程序旁边
        /// </summary>
        internal static string setFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "set.dat");

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            infos.workSpace = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "workSpace");
            Directory.CreateDirectory(infos.workSpace);
            if (File.Exists(setFile))
            {
                infos.set = (set)method.openObject(setFile);
            }
            Application.Run(new mainWinForm.mainFrm());
        }
    }
}
