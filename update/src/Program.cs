/*
 * Applies a staged update by moving every file from the update folder into the current working
 * directory, then starting the main program; both paths are relative to the working directory.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace update
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                DirectoryInfo dirinfo = new DirectoryInfo("./update");
                FileInfo[] files = dirinfo.GetFiles();

                for (int i = 0; i < files.Length; ++i)
                {
                    FileInfo finfo = files[i];
                    // The update.exe file is skipped and stays in the update folder.
                    if (finfo.Name != "update.exe")
                    {
                        Console.WriteLine("正在复制文件" + finfo.Name);
                        // Existing files are overwritten, and the source is deleted only after its
                        // copy succeeds.
                        File.Copy("./update/" + finfo.Name, "./" + finfo.Name, true);
                        File.Delete("./update/" + finfo.Name);
                    }
                }

                Console.WriteLine("正在启动程序...");
                // This is reached only if every copy and delete succeeded.
                Process.Start("云家谱.exe");
            }
            catch (Exception e)
            {
                // Any failure stops the remaining copies and skips the launch.
                Console.WriteLine("启动程序出错！\n" + e.Message);
            }
        }
    }
}
