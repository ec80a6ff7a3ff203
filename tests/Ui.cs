/*
 * Drives the WinForms program from xUnit tests with no user. start builds the main window once
 * over a temp workspace. newFamily, add and relate fill page fields and press buttons through
 * reflection, reaching each page through infos. answer runs a step while a timer answers the
 * message boxes it opens and records their text in boxes. Tests share this static state, so the
 * assembly attribute turns off parallel runs.
 */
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
            // A window is made only while mainWin.frm is null; later calls return the same one, so
            // tests that call start share one window and one workspace.
            if (mainWinForm.mainWin.frm == null)
            {
                // As in Program.Main, the workspace is set before the window is built, here to a
                // new temp folder.
                infos.workSpace = temp();
                new mainWinForm.mainFrm().Show();
                pump();
            }
            return mainWinForm.mainWin.frm;
        }

        public static T get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Clicks a control of a form, shown or not, as the user's click does: through its OnClick.
        /// </summary>
        public static void click(object owner, string field)
        {
            click(get<Control>(owner, field));
        }

        public static void click(Control c)
        {
            // OnClick is protected, so reflection reaches it; Invoke still runs the control's own
            // override and raises Click even for a control never shown.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        public static object call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// A new family made on the 家谱库 page, and so opened.
        /// </summary>
        public static void newFamily(string name)
        {
            start();
            myFam.familyChange = false;
            mainWinForm.mainWin.uiMainMenu_click(mainWinForm.mainWin.uiMainMenu_Cloud);
            velnevo.mainForms.cloudForms.cloudFrm_store_workSpace ws = infos.FrmCloud.FrmWorkSpace;
            // The random six-hex-digit suffix keeps each file name new, since btnNew_Click refuses
            // a name already in the workspace.
            ws.tbName.Text = name + Guid.NewGuid().ToString("N").Substring(0, 6);
            ws.tbWriter.Text = "整理人";
            ws.tbAddress.Text = "广州";
            click(ws.btnNew);
            // Only the loaded family's name loses the suffix, so tests can compare it; the file
            // keeps the suffix.
            myFam.nowFamily.familyName = name;
        }

        /// <summary>
        /// A member entered on the 信息录入 page.
        /// </summary>
        public static family.person add(string name, string sex, bool blood = true, int year = 0)
        {
            velnevo.mainForms.writeInfo w = infos.FrmWriteInfo;
            get<RadioButton>(w, blood ? "rbThisFamily" : "rbOtherFamily").Checked = true;
            get<TextBox>(w, "tbName").Text = name;
            get<RadioButton>(w, sex == "男" ? "rbSexMan" : sex == "女" ? "rbSexWoman" : "rbSexUnknow").Checked = true;
            // Year 0 leaves the year unknown; true picks 公历.
            get<velnevo.controls.getDate>(w, "getDate1").setDate(new familyTree.date(year, 1, 1, true));
            click(w, "btnSavePerson");
            // Takes the last member with this name in getAllMembers order; Last throws
            // InvalidOperationException if the save added none.
            return myFam.nowFamily.getAllMembers().Cast<family.person>().Last(p => p.name == name);
        }

        /// <summary>
        /// Relations set on the 关系设置 page: each relative chosen from the list with its button, then 完成设置.
        /// </summary>
        public static void relate(family.person main, family.person father = null, family.person mother = null,
            family.person[] partners = null, family.person[] siblings = null, family.person[] children = null)
        {
            velnevo.mainForms.connection c = infos.FrmConnection;
            c.reflush();
            // As after a pick in the member list, infos.selectedPerson is set right before each
            // button is clicked.
            infos.selectedPerson = main;
            click(c, "btng选择要设置者");
            choose(c, "btng父亲选择", father);
            choose(c, "btng母亲选择", mother);
            foreach (family.person p in partners ?? new family.person[0]) choose(c, "btn添加夫人", p);
            foreach (family.person p in siblings ?? new family.person[0]) choose(c, "btng增加兄弟姐妹", p);
            foreach (family.person p in children ?? new family.person[0]) choose(c, "btng增加儿女", p);
            click(c, "btng完成设置");
        }

        static void choose(velnevo.mainForms.connection c, string button, family.person p)
        {
            if (p == null) return;
            infos.selectedPerson = p;
            click(c, button);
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
            // This is the WinForms Timer, so its Tick runs on the UI thread even while step waits
            // in a modal box's message loop.
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Each modal form is handled once, so a box still open at the next tick isn't
                    // answered twice.
                    if (!f.Modal || handled.Contains(f)) continue;
                    handled.Add(f);
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        // All private string fields of the box are joined with spaces, so a test
                        // can search boxes for the message text.
                        boxes.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                            .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                        // Setting DialogResult closes the modal form. With answers Yes, No the
                        // first box gets Yes and each later one gets No; with no answers, every
                        // box gets OK.
                        f.DialogResult = answers.Length == 0 ? DialogResult.OK : answers[Math.Min(n++, answers.Length - 1)];
                    }
                    else if (onDialog != null)
                    {
                        onDialog(f);
                    }
                }
            };
            t.Start();
            // The finally stops the timer even if step throws, so it can't answer a later step's
            // forms.
            try { step(); }
            finally { t.Stop(); t.Dispose(); }
        }
    }
}
