using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using velnevo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    /// <summary>
    /// The program as Program.Main joins it: a workspace, the main window shown, and the answers
    /// given to the message boxes that a step opens.
    /// </summary>
    static class Ui
    {
        public static readonly List<string> boxes = new List<string>();

        public static mainWinForm.mainFrm start()
        {
            if (mainWinForm.mainWin.frm == null)
            {
                infos.workSpace = temp();
                new mainWinForm.mainFrm().Show();
                pump();
            }
            return mainWinForm.mainWin.frm;
        }

        public static string temp()
        {
            string d = Path.Combine(Path.GetTempPath(), "yjp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        public static void pump(int ms = 50)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); System.Threading.Thread.Sleep(5); } while (DateTime.Now < end);
        }

        /// <summary>
        /// Runs a step; each message box it opens is read and answered with the next answer
        /// (the last one repeats), and each dialog form is handed to onDialog.
        /// </summary>
        public static void answer(Action step, params DialogResult[] answers)
        {
            answer(step, null, answers);
        }

        public static void answer(Action step, Action<Form> onDialog, params DialogResult[] answers)
        {
            boxes.Clear();
            Timer t = new Timer();
            t.Interval = 50;
            int n = 0;
            HashSet<Form> handled = new HashSet<Form>();
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || handled.Contains(f)) continue;
                    handled.Add(f);
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        boxes.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                            .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                        f.DialogResult = answers.Length == 0 ? DialogResult.OK : answers[Math.Min(n++, answers.Length - 1)];
                    }
                    else if (onDialog != null)
                    {
                        onDialog(f);
                    }
                }
            };
            t.Start();
            try { step(); }
            finally { t.Stop(); t.Dispose(); }
        }
    }
}
