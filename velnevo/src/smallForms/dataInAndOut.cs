/*
 * Exports the current family (myFam.nowFamily) and imports people into it, using two panels that
 * take turns inside panel1. Export takes either the whole family or the branch under the person
 * picked in the cloned tree (nowPerson). It writes that branch as a .fam object, as nested
 * folders, as plain text or as an .xls sheet built from a DataTable through Excel interop. Import
 * reads a .fam file directly, or an .xls file through OLE DB on a background worker while a timer
 * shows progress; either way the people land in al临时导入 and checkedListBox1. btn导入 then copies the
 * checked people and their partner relations into the family.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.IO;
using System.Collections.Generic;

namespace velnevo.smallForms
{
    public partial class dataInAndOut : Form
    {
        /// <summary>
        /// Root of a branch export; it starts as an empty person and is replaced each time a tree
        /// node is selected.
        /// </summary>
        private family.person nowPerson = new family.person();
        /// <summary>
        /// Staging list for imported people: filled by the .fam branch or by the worker, then
        /// copied into checkedListBox1 when the worker completes.
        /// </summary>
        private ArrayList al临时导入 = new ArrayList();
        /// <summary>
        /// Rows loaded from the chosen .xls file; the background worker reads Tables[0].
        /// </summary>
        DataSet dsIn = new DataSet();
        /// <summary>
        /// Rows processed so far, raised by the worker thread and read by timer1_Tick on the UI
        /// thread.
        /// </summary>
        int nowEXin = 0;

        /// <summary>
        /// Total rows for the progress bar; set to the row count before an import and put back to
        /// 100 when it ends.
        /// </summary>
        int allEXin = 100;

        public dataInAndOut()
        {
            InitializeComponent();
            // Puts the import panel where the export panel sits, so swapping one for the other
            // inside panel1 keeps the layout.
            panel3.Location = panel2.Location;
            foreach (TreeNode t in infos.FrmList.treeView1.Nodes)
            {
                // Each root node is cloned with its subtree, and the Tag of every node is later
                // read as a family.person.
                treeView1.Nodes.Add(t.Clone() as TreeNode);
            }
        }

        private void btnDataOut_Click(object sender, EventArgs e)
        {
            // A Tag of "in" marks the panel now shown, so pressing the button of the visible side
            // does nothing.
            if (panel2.Tag.ToString() == "in") { }
            else
            {
                panel3.Tag = "";
                panel2.Tag = "in";
                this.panel1.Controls.Remove(panel3);
                this.panel1.Controls.Add(panel2);
            }
        }

        private void btnDataIn_Click(object sender, EventArgs e)
        {
            if (panel3.Tag.ToString() == "in") { }
            else
            {
                panel2.Tag = "";
                panel3.Tag = "in";
                this.panel1.Controls.Remove(panel2);
                this.panel1.Controls.Add(panel3);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Both close buttons are wired here; the form closes only through its owning
            // smallForm, and only when sf has been set.
            if (sf != null)
            {
                sf.closeForm();
            }
        }

        public smallForm sf;

        private void button2_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();

            if (fbd.ShowDialog() == DialogResult.OK)
            {
                this.textBox1.Text = fbd.SelectedPath;
            }
        }

        private void btn关闭_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ckb全部_CheckedChanged(object sender, EventArgs e)
        {
            // Hides the start-point label while the whole family is exported, since no start point
            // is used then.
            this.label4.Visible = !ckb全部.Checked;
        }

        private void btn导出_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty path stops the export before any file is written; the path itself is
                // not checked.
                if (this.textBox1.Text == "")
                {
                    MessageBox.Show("请填写路径！");
                    return;
                }

                family.family f = new family.family();
                string name = string.Empty;

                if (ckb全部.Checked)
                {
                    // f is the live family object itself, not a copy; name becomes familyName
                    // followed by "氏家谱".
                    f = myFam.nowFamily;
                    name = myFam.nowFamily.familyName + "氏家谱";
                }
                else
                {
                    // Branch export: a new family gets the header fields of the current one, a
                    // fresh lastTime, and the members gathered by addToFamily from nowPerson down.
                    f.familyName = myFam.nowFamily.familyName;
                    f.location = myFam.nowFamily.location;
                    f.lastTime = DateTime.Now;
                    f.startTime = myFam.nowFamily.startTime;
                    f.remarks = myFam.nowFamily.remarks;
                    f.writer = myFam.nowFamily.writer;
                    addToFamily(f, nowPerson);
                    name = nowPerson.name + "家谱";
                }

                if (radFAM.Checked)
                {
                    // The file is textBox1 + "/" + name + ".fam", written by method.saveObject.
                    method.saveObject(textBox1.Text + "/" + name + ".fam", f);
                }
                else if (rdFolder.Checked)//tao die folder
                {
                    family.family ft = myFam.nowFamily;
                    // The summary text always comes from myFam.nowFamily, so even a branch export
                    // reports the whole family's header and its familyMembers plus otherMembers
                    // count.
                    string tf = ft.familyName + "氏家谱：\r\n整理人：" + ft.writer + "\r\n最初整理时间：" + ft.startTime.ToString() + "\r\n最后修改时间："
                        + ft.lastTime + "\r\n全谱收录：" + (ft.familyMembers.Count + ft.otherMembers.Count) + "人\r\n备注：" + ft.remarks;
                    string path = textBox1.Text + "/" + name;

                    Directory.CreateDirectory(path);
                    // Summary and per-person files are written as GB2312 text, overwriting any
                    // file with the same name.
                    StreamWriter sw = new StreamWriter(path + "/家谱简介.txt", false, System.Text.Encoding.GetEncoding("gb2312"));
                    sw.Write(tf);
                    sw.Flush();
                    sw.Close();

                    saveFolders(f, path);
                }
                else if (rdTXT.Checked)//tx
                {
                    string tt = "";
                    foreach (family.person p in f.getAllMembers())
                    {
                        // One line per member from getAllMembers: name, sexString, home and
                        // introduce, with two spaces between fields and CRLF at the end.
                        tt = tt + p.name + "  " + p.sexString + "  " + p.home + "  " + p.introduce + "\r\n";
                    }
                    StreamWriter sw = new StreamWriter(textBox1.Text + "/" + name + "家谱.txt", false, System.Text.Encoding.GetEncoding("gb2312"));
                    sw.Write(tt);
                    sw.Flush();
                    sw.Close();
                }
                else if (rdXLS.Checked)//excel
                {
                    DataSet ds = new DataSet();
                    ds.Tables.Add(new System.Data.DataTable());
                    // Columns must exist before putData fills rows by column name.
                    setDateColumn(ds);
                    // Only f.familyMembers become rows, unlike the text export, which uses
                    // getAllMembers.
                    foreach (family.person p in f.familyMembers)
                    {
                        putData(p, ds);
                    }
                    SaveDataTableToExcel(ds.Tables[0], textBox1.Text + "/" + name + ".xls");
                }

                MessageBox.Show("导出完成！");
            }
            catch
            {
                // Any exception from the chosen format lands here with one generic message; a
                // partial file or folder may already exist.
                MessageBox.Show("导出出错！可能是由于没有选择导出点的原因");
            }
        }

        /// <summary>
        /// Declares 17 string columns; their order is the column order of the Excel sheet, and
        /// their names are the headers that the import reads back through getInfo.
        /// </summary>
        private void setDateColumn(DataSet ds)
        {
            setOneDataColumn(ds,"姓名");
            setOneDataColumn(ds, "性别");
            setOneDataColumn(ds, "出生日期");
            setOneDataColumn(ds, "逝世日期");
            setOneDataColumn(ds, "辈分");
            setOneDataColumn(ds, "住址");
            setOneDataColumn(ds, "生肖");
            setOneDataColumn(ds, "文化水平");
            setOneDataColumn(ds, "配偶");
            setOneDataColumn(ds, "配偶籍贯");
            setOneDataColumn(ds, "父母");
            setOneDataColumn(ds, "子女");
            setOneDataColumn(ds, "排行");
            setOneDataColumn(ds, "职业");
            setOneDataColumn(ds, "出生地");
            setOneDataColumn(ds, "简介");
            setOneDataColumn(ds, "备注");
        }

        private void setOneDataColumn(DataSet ds, string p)
        {
            DataColumn dc = new DataColumn(p, typeof(string));
            ds.Tables[0].Columns.Add(dc);
        }

        private void putData(family.person p, DataSet ds)
        {
            // Fields with no value stay DBNull, which SaveDataTableToExcel writes as an empty
            // cell.
            DataRow dr = ds.Tables[0].NewRow();
            dr["姓名"] = p.name;
            dr["性别"] = p.sexString;
            dr["辈分"] = p.beiFen;
            dr["住址"] = p.home;
            dr["文化水平"] = p.education;
            dr["职业"] = p.job;
            dr["出生地"] = p.birthLocation;
            dr["排行"] = myFam.getNumber(p);
            dr["简介"] = p.introduce;
            dr["备注"] = p.remarks;
            // A year of 0 or less is treated as unknown, so 生肖 and 出生日期 stay empty.
            if (p.birthDay.year > 0)
            {
                dr["生肖"] = myFam.getSX(p.birthDay.year);
            }
            if (p.birthDay.year > 0)
            {
                dr["出生日期"] = p.birthDay.ToString();
            }
            // Death date is written only for people not alive: the date when its year is known,
            // otherwise "?". Living people get an empty cell.
            if (!p.live)
            {
                if (p.dieDay.year > 0)
                {
                    dr["逝世日期"] = p.dieDay.ToString();
                }
                else
                {
                    dr["逝世日期"] = "?";
                }
            }

            string s = "";
            string t = "";
            int i = 0;
            // 父母 is father and mother joined by "."; with father A and mother B it is "A.B", and
            // with no father it is ".B".
            family.person pp = myFam.getFather(p, true);
            if (pp != null)
            {
                s = pp.name;
            }
            pp = myFam.getMather(p, true);
            if (pp != null)
            {
                s = s + "." + pp.name;
            }
            dr["父母"] = s;

            s = "";
            i = 0;
            // Partner names and their birthLocation values build two parallel "."-joined lists;
            // two partners X and Y give "X.Y" in 配偶.
            foreach (family.person Parterp in myFam.getPartner(p, true))
            {
                s = s + getOutLink(i) + Parterp.name;
                t = t + getOutLink(i) + Parterp.birthLocation;
                i++;
            }
            dr["配偶"] = s;
            dr["配偶籍贯"] = t;

            s = "";
            i = 0;
            // Children are joined the same way; three children X, Y, Z give "X.Y.Z", which is the
            // form the import splits again.
            foreach (family.person Childp in myFam.getChildren(p, true))
            {
                s = s + getOutLink(i) + Childp.name;
                i++;
            }

            dr["子女"] = s;
            ds.Tables[0].Rows.Add(dr);
        }

        /// <summary>
        /// Separator for a "."-joined list: nothing before the first item and "." before each later
        /// one.
        /// </summary>
        private string getOutLink(int num)
        {
            if (num == 0)
                return "";
            else return ".";

        }

        private void saveFolders(family.family f, string path)
        {
            if (ckb全部.Checked)
            {
                saveFoldersAll(f, path);
            }
            else
            {
                saveFoldersPerson(nowPerson, f, path,false);
            }
        }

        private void saveFoldersAll(family.family f, string path)
        {
            // Each root node of the cloned tree starts its own folder tree; descendants are
            // reached by recursion over partners and children, not by walking child nodes.
            foreach (TreeNode tNode in treeView1.Nodes)
            {
                saveFoldersPerson(tNode.Tag as family.person, f, path,false);
            }
        }

        /// <summary>
        /// Writes one person's folder under path with a short text file and, when present, the
        /// first photo. When stop is false it recurses: spouses go under a "name + addWord" folder
        /// with stop true, so a spouse's own partners and children are not followed from there.
        /// Children go under "name的儿女们" with stop false, so each generation nests inside its
        /// parents' folder.
        /// </summary>
        private void saveFoldersPerson(family.person nowPe, family.family f, string path,bool stop)
        {
            try
            {
                string shortMessagePe = myFam.getOnePersonShotMessage(nowPe);

                string pathPe = path + "/" + nowPe.name;
                Directory.CreateDirectory(pathPe);
                StreamWriter swPe = new StreamWriter(pathPe + "/" + nowPe.name + "的简介.txt", false, System.Text.Encoding.GetEncoding("gb2312"));
                swPe.Write(shortMessagePe);
                swPe.Flush();

                if (swPe != null)
                    swPe.Close();

                Bitmap bm = myFam.getFirstPhoto(nowPe);
                if (bm != null)
                {
                    bm.Save(pathPe + "/" + nowPe.name + "的照片.jpg");
                }

                if (!stop)
                {
                    string addWord = "的配偶";

                    // addWord follows the exported person's sex; a value that is neither 男 nor 女
                    // keeps "的配偶".
                    if (nowPe.sex == (int)set.sex.男)
                    {
                        addWord = "的夫人";
                    }
                    else if (nowPe.sex == (int)set.sex.女)
                    {
                        addWord = "的夫君";
                    }

                    foreach (family.person p in myFam.getPartner(nowPe,true))
                    {
                        string pathP = pathPe + "/" + nowPe.name + addWord;
                        Directory.CreateDirectory(pathP);
                        saveFoldersPerson(p, f, pathP, true);
                    }
                    foreach (family.person p in myFam.getChildren(nowPe, true))
                    {
                        string pathP = pathPe + "/" + nowPe.name + "的儿女们";
                        Directory.CreateDirectory(pathP);
                        saveFoldersPerson(p, f, pathP, false);
                    }
                }
            }
            catch
            {
                // A person who can't be written stops the export, which then says so.
                throw;
            }
        }

        /// <summary>
        /// Adds p and p's partners, then recurses into each child, so the family gets p's whole
        /// line of descent with the partners of every generation.
        /// </summary>
        private void addToFamily(family.family ft, family.person p)
        {
            ft.addPerson(p);

            foreach (family.person pe in myFam.getPartner(p, true))
            {
                ft.addPerson(pe);
            }

            foreach (family.person pe in myFam.getChildren(p, true))
            {
                addToFamily(ft, pe);
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.label4.Text = treeView1.SelectedNode.Text;
            // The selected node's Tag becomes the root for branch exports, and its text is shown
            // as the start point.
            nowPerson = treeView1.SelectedNode.Tag as family.person;
        }

        /// <summary>
        /// Writes column names in row 1 and data from row 2 on the first sheet of a new hidden
        /// workbook, every value as text. Excel cells are 1-based, so DataTable row 0, column 0
        /// goes to Cells[2,1]. Returns true after the save calls and Quit, or shows the exception
        /// message and returns false.
        /// </summary>
        public static bool SaveDataTableToExcel(System.Data.DataTable excelTable, string filePath)//将本DataTable的Excel导入指定路径
        {
            //1：建立Application对象
            Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();

            try
            {
                //2：建立Workbook对象
                xlApp.Visible = false;
                // Workbooks.Add(true) creates a workbook with a single worksheet, so Worksheets[1]
                // is that sheet.
                Microsoft.Office.Interop.Excel.Workbook xlWorkBook = xlApp.Workbooks.Add(true);
                //3：建立Worksheet对象
                Microsoft.Office.Interop.Excel.Worksheet xlWorkSheet = xlWorkBook.Worksheets[1] as Worksheet;

                //4：将DataTable中数据写入Excel中:
                if (excelTable.Rows.Count > 0)//如果DataTable中行数大于0：
                {
                    //存储SheetRow行单元格数据：
                    int rowCount = 0;//需要填写总表格行数 = DataTable行数

                    rowCount = excelTable.Rows.Count;
                    int cellCount = excelTable.Columns.Count;

                    for (int row = 0; row < rowCount; row++)
                    {
                        for (int cell = 0; cell < cellCount; cell++)
                        {
                            string cellString = excelTable.Rows[row][cell].ToString();

                            xlWorkSheet.Cells[row + 2, cell + 1] = cellString;
                        }
                    }
                }
                //填写列名（第一行）：
                int colCount = excelTable.Columns.Count;
                for (int col = 0; col < colCount; col++)
                {
                    xlWorkSheet.Cells[1, 1 + col] = excelTable.Columns[col].ColumnName;
                }

                // Overwrite prompts are turned off before saving, so a file that already exists at
                // filePath is replaced without a dialog.
                xlApp.DisplayAlerts = true;
                xlApp.AlertBeforeOverwriting = false;//AlertBeforeOverwriting设为false：在保存文件的时候，直接覆盖同名文件，而不显示对话框提示是否覆盖


                //5：保存Excel：
                xlWorkBook.Save();//对Excel正式工作簿的保存

                xlApp.Save(filePath);
                xlApp.SaveWorkspace(filePath);
                xlApp.Quit();


                //6：销毁对Excel的引用
                xlApp = null;
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("导出Excel出错！错误原因：" + e.Message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        private void btn导入打开_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string path = openFileDialog1.FileName;
                string[] ss = path.Split('.');
                // The extension is the text after the last "."; "a.b.xls" gives "xls". The
                // comparison is case-sensitive, so "XLS" falls into the format error.
                string nowf = ss[ss.Length - 1];
                if (nowf == "xls")
                {
                    // The Excel path works asynchronously: loadExcel starts the worker and the
                    // list is filled when it completes.
                    loadExcel(path);
                }
                else if (nowf == "fam")
                {
                    try
                    {
                        // The .fam path works synchronously: the staging list and the check list
                        // are cleared, and every member of the opened family is listed at once.
                        al临时导入.Clear();
                        checkedListBox1.Items.Clear();
                        family.family fa = (family.family)method.openObject(path);
                        foreach (family.person person in fa.getAllMembers())
                        {
                            checkedListBox1.Items.Add(person);
                        }
                        showInInfo();
                    }
                    catch (Exception )
                    {
                        MessageBox.Show("导入失败！可以你所导入的文件版本为旧版本，请转换后再操作！");
                    }
                }
                else
                {
                    MessageBox.Show("所选文件格式不正确，应该为.xls 或.fam 格式");
                }
            }
        }

        private void loadExcel(string path)
        {
            try
            {
                // On failure LoadDataFromExcel shows its own message and returns null; the Tables
                // access then throws into this catch, so a second message follows.
                this.dsIn = LoadDataFromExcel(path);
                al临时导入.Clear();
                checkedListBox1.Items.Clear();
                // The counters are set before the timer and the worker start, so the first tick
                // already sees this file's totals. RunWorkerAsync throws while a previous import
                // is still running, and that also lands in the catch.
                allEXin = dsIn.Tables[0].Rows.Count;
                nowEXin = 0;
                progressBar1.Visible = true;
                timer1.Start();
                backgroundWorker1.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载失败！原因：\n"+ex.Message);
            }
        }

        /// <summary>
        /// Reads 逝世日期 to decide whether a row is alive. A missing column or "无" or an empty cell
        /// means alive, "？" means dead, and any other text, such as a date, also means dead.
        /// </summary>
        private bool getInfoLive(DataRow dr)
        {
            string s = "无";
            try
            {
                s=dr["逝世日期"].ToString();
            }
            catch (Exception )
            {
                s="无";
            }
            try
            {
                if (s == "？")
                {
                    return false;
                }
                if (s == "" || s == "无")
                {
                    return true;
                }
                return false;
            }
            catch (Exception )
            {
                return true; 
            }
        }

        private familyTree.date getInfoDate(string p, DataRow dr)
        {
            try
            {
                string s = getInfo(p, dr);
                // Accepts "1950.3.12" or "1950年3月12日"; both give "1950", "3", "12" as the first
                // three parts. Fewer than three parts throw, and the default date is returned.
                string[] ss = s.Split('.', '年', '月', '日');
                familyTree.date d = new familyTree.date(ss[0], ss[1], ss[2],true);
                return d;
            }
            catch (Exception)
            {
                return new familyTree.date();
            }
        }
        
        /// <summary>
        /// A missing column throws and gives ""; a DBNull cell also gives "".
        /// </summary>
        private string getInfo(string p, DataRow dr)
        {
            try
            {
                return dr[p].ToString();
            }
            catch (Exception )
            {
                return "";
            }
        }

        private void showInInfo()
        {
            label5.Text = "共有数据" + checkedListBox1.Items.Count + "条\n已选择" + checkedListBox1.CheckedItems.Count + "条";
        }

        /// <summary>
        /// Runs on the worker thread and touches no controls: it builds one person per row into
        /// al临时导入 and raises nowEXin for the timer.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            foreach (DataRow dr in dsIn.Tables[0].Rows)
            {
                family.person p = new family.person
                    (getInfo("姓名", dr),
                    getInfo("性别", dr),
                    getInfoDate("出生日期", dr),
                    getInfoDate("逝世日期", dr),
                    getInfoLive(dr),
                    getInfo("辈分", dr),
                    getInfo("住址", dr),
                    getInfo("简介", dr),
                    null,
                    getInfo("出生地", dr),
                    getInfo("职业", dr),
                    getInfo("备注", dr),
                    getInfo("文化水平", dr)
                   );
                // 配偶 holds "."-joined names, the form putData writes. Each name becomes a new
                // living person of the opposite sex: a male row gives female spouses, and any
                // other value gives male ones. Each spouse gets the row's 住址 and the whole 配偶籍贯
                // text.
                if (getInfo("配偶", dr) != "")
                {
                    string sex = "男";
                    if (p.sex == (int)set.sex.男)
                    {
                        sex = "女";
                    }
                    string[] ss = getInfo("配偶", dr).Split('.');
                    ArrayList al = new ArrayList();
                    foreach (string s in ss)
                    {
                        family.person p1 = new family.person(s, sex, new familyTree.date(), new familyTree.date(), true, "", getInfo("住址", dr), "", null, getInfo("配偶籍贯", dr), "", "", "");
                        al临时导入.Add(p1);
                        al.Add(p1);
                    }
                    family.relation relation = new family.relation();
                    relation.type = 2;
                    relation.firstPerson = p;
                    // All spouses and the row's person share one relation object with type 2 and
                    // firstPerson set to the row's person.
                    foreach (family.person spouse in al) spouse.partner = relation;
                    // A single spouse is stored as secondPerson with secondType true; two or more
                    // go into a group of type 2 with secondType false.
                    if (ss.Length == 1)
                    {
                        relation.secondPerson = al[0] as family.person;
                        relation.secondType = true;
                        p.partner = relation;
                    }
                    if (ss.Length > 1)
                    {
                        family.group g = new family.group();
                        g.members = al;
                        g.type = 2;
                        relation.secondType = false;
                        relation.secondGroup = g;
                        p.partner = relation;
                    }
                }


                // The row's person is staged after its spouses, so the list shows spouses before
                // the person they belong to.
                al临时导入.Add(p);
                nowEXin++;
            }
        }

        /// <summary>
        /// Runs on the UI thread after the worker ends: it moves the staged people into the list,
        /// resets the counters, hides the progress bar and stops the timer.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            foreach (family.person p in al临时导入)
            {
                checkedListBox1.Items.Add(p);
            }
            nowEXin = 0;
            allEXin = 100;
            progressBar1.Visible = false;
            timer1.Stop();
            showInInfo();
        }

        private void timer1_Tick(object sender, EventArgs e)

        {
            // Maximum is set before Value so the value stays in range; 37 of 200 rows gives 3700 /
            // 200 = 18%.
            progressBar1.Maximum = allEXin;
            progressBar1.Value = nowEXin;
            label5.Text = "导入中：" + nowEXin * 100 / allEXin + "%";
        }

        /// <summary>
        /// Opens the workbook through interop only to learn the first sheet's name, then reads that
        /// sheet with the Jet OLE DB provider. HDR=Yes takes row 1 as column names, matching the
        /// header row SaveDataTableToExcel writes, and IMEX=1 reads mixed columns as text. The
        /// DataSet's only table is named after the sheet; on failure a message is shown and null is
        /// returned.
        /// </summary>
        public static DataSet LoadDataFromExcel(string filePath)
        {
            //get EXCEL
            try
            {
                Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
                xlApp.Visible = false;
                object missing = Missing.Value;
                Microsoft.Office.Interop.Excel.Workbook xlWorkBook = xlApp.Workbooks.Open(filePath, missing, false,
                    missing, missing, missing, true, missing, missing, true, missing, missing, missing, missing, missing);

                Microsoft.Office.Interop.Excel.Worksheet xlWorkSheet = xlWorkBook.Worksheets[1] as Microsoft.Office.Interop.Excel.Worksheet;
                string connectionString_Excel = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties='Excel 8.0;HDR=Yes;IMEX=1'";
                using (OleDbConnection connection = new OleDbConnection(connectionString_Excel))
                {
                    connection.Open();
                    string sqlStatement = "SELECT * FROM  [" + xlWorkSheet.Name + "$]";
                    OleDbDataAdapter adapter = new OleDbDataAdapter(sqlStatement, connection);
                    DataSet ds = new DataSet();
                    adapter.Fill(ds, xlWorkSheet.Name);
                    connection.Close();
                    return ds;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("数据绑定Excel失败!失败原因：" + e.Message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }

        }

        /// <summary>
        /// Every checked person is added to the current family; a relation not yet in the family is
        /// added, and with it either its single second person or its spouse group. Members of a
        /// group are added only if they are checked themselves.
        /// </summary>
        private void btn导入_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                if (checkedListBox1.GetItemChecked(i))
                {
                    family.person p = checkedListBox1.Items[i] as family.person;
                    myFam.nowFamily.addPerson(p);
                    // A row's spouses hold its relation too: it is added once.
                    if (p.partner != null && !myFam.nowFamily.relations.Contains(p.partner))
                    {
                        myFam.nowFamily.relations.Add(p.partner);
                        if (p.partner.secondType)
                        {
                            myFam.nowFamily.addPerson(p.partner.secondPerson);
                        }
                        else 
                        {
                            myFam.nowFamily.groups.Add(p.partner.secondGroup);
                        }
                    }
                }
            }

            // The family view is refreshed and the change flag is set before the form closes.
            infos.showFamilyInfo();
            myFam.familyChange = true;
            this.Close();
            MessageBox.Show("导入完成！");
        }

        private void btn全选_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                checkedListBox1.SetItemChecked(i, true);
            }
            showInInfo();
        }

        private void btn全反选_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                // Unchecks every item.
                checkedListBox1.SetItemChecked(i, false);
            }
            showInInfo();
        }

        /// <summary>
        /// Unchecks every person whose name is empty and leaves the other check marks unchanged.
        /// </summary>
        private void btn过滤无名士_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                if ((checkedListBox1.Items[i] as family.person).name == "")
                {
                    checkedListBox1.SetItemChecked(i, false);
                }
            }
            showInInfo();
        }

        private void checkedListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            showInInfo();
        }

        class pers : family.person
        {
            /// <summary>
            /// Joins name, the numeric sex value, beiFen and AgeString with single spaces.
            /// </summary>
            public override string ToString()
            {
                return base.name + " " + base.sex + " " + base.beiFen + " " + base.AgeString();
            }
        }

    }
}
