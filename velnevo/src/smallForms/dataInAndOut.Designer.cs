namespace velnevo.smallForms
{
    partial class dataInAndOut
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dataInAndOut));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdXLS = new System.Windows.Forms.RadioButton();
            this.rdTXT = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.radFAM = new System.Windows.Forms.RadioButton();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.ckb全部 = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btn导出 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.rdFolder = new System.Windows.Forms.RadioButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnDataIn = new System.Windows.Forms.Button();
            this.btnDataOut = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label5 = new System.Windows.Forms.Label();
            this.btn过滤无名士 = new System.Windows.Forms.Button();
            this.btn全反选 = new System.Windows.Forms.Button();
            this.btn全选 = new System.Windows.Forms.Button();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.btn导入打开 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.btn导入关闭 = new System.Windows.Forms.Button();
            this.btn导入 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.btnDataIn);
            this.panel1.Controls.Add(this.btnDataOut);
            this.panel1.Location = new System.Drawing.Point(27, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(436, 395);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rdXLS);
            this.panel2.Controls.Add(this.rdTXT);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.radFAM);
            this.panel2.Controls.Add(this.treeView1);
            this.panel2.Controls.Add(this.ckb全部);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.btn导出);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.rdFolder);
            this.panel2.Controls.Add(this.textBox1);
            this.panel2.Location = new System.Drawing.Point(3, 60);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(430, 332);
            this.panel2.TabIndex = 11;
            this.panel2.Tag = "in";
            // 
            // rdXLS
            // 
            this.rdXLS.AutoSize = true;
            this.rdXLS.Location = new System.Drawing.Point(27, 192);
            this.rdXLS.Name = "rdXLS";
            this.rdXLS.Size = new System.Drawing.Size(173, 16);
            this.rdXLS.TabIndex = 27;
            this.rdXLS.Text = ".xls格式（Excel电子表格）";
            this.rdXLS.UseVisualStyleBackColor = true;
            // 
            // rdTXT
            // 
            this.rdTXT.AutoSize = true;
            this.rdTXT.Location = new System.Drawing.Point(27, 162);
            this.rdTXT.Name = "rdTXT";
            this.rdTXT.Size = new System.Drawing.Size(143, 16);
            this.rdTXT.TabIndex = 26;
            this.rdTXT.Text = ".txt格式（用于打印）";
            this.rdTXT.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(215, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 19);
            this.label4.TabIndex = 25;
            this.label4.Text = "起点";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 17;
            this.label2.Text = "导出方式：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(202, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 24;
            this.label3.Text = "保存起点：";
            // 
            // radFAM
            // 
            this.radFAM.AutoSize = true;
            this.radFAM.Checked = true;
            this.radFAM.Location = new System.Drawing.Point(27, 102);
            this.radFAM.Name = "radFAM";
            this.radFAM.Size = new System.Drawing.Size(161, 16);
            this.radFAM.TabIndex = 18;
            this.radFAM.TabStop = true;
            this.radFAM.Text = ".fam 格式（此软件专用）";
            this.radFAM.UseVisualStyleBackColor = true;
            // 
            // treeView1
            // 
            this.treeView1.Location = new System.Drawing.Point(219, 95);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(198, 230);
            this.treeView1.TabIndex = 21;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // ckb全部
            // 
            this.ckb全部.AutoSize = true;
            this.ckb全部.Location = new System.Drawing.Point(276, 50);
            this.ckb全部.Name = "ckb全部";
            this.ckb全部.Size = new System.Drawing.Size(48, 16);
            this.ckb全部.TabIndex = 20;
            this.ckb全部.Text = "全部";
            this.ckb全部.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(113, 250);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 35);
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "保存路径：";
            // 
            // btn导出
            // 
            this.btn导出.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn导出.Location = new System.Drawing.Point(10, 250);
            this.btn导出.Name = "btn导出";
            this.btn导出.Size = new System.Drawing.Size(75, 35);
            this.btn导出.TabIndex = 22;
            this.btn导出.Text = "导出";
            this.btn导出.UseVisualStyleBackColor = true;
            this.btn导出.Click += new System.EventHandler(this.btn导出_Click);
            // 
            // button2
            // 
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(351, 23);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(66, 27);
            this.button2.TabIndex = 15;
            this.button2.Text = "打开";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // rdFolder
            // 
            this.rdFolder.AutoSize = true;
            this.rdFolder.Location = new System.Drawing.Point(27, 132);
            this.rdFolder.Name = "rdFolder";
            this.rdFolder.Size = new System.Drawing.Size(83, 16);
            this.rdFolder.TabIndex = 19;
            this.rdFolder.Text = "套叠文件夹";
            this.rdFolder.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(7, 27);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(338, 21);
            this.textBox1.TabIndex = 14;
            // 
            // btnDataIn
            // 
            this.btnDataIn.BackColor = System.Drawing.Color.Transparent;
            this.btnDataIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDataIn.Location = new System.Drawing.Point(234, 21);
            this.btnDataIn.Name = "btnDataIn";
            this.btnDataIn.Size = new System.Drawing.Size(75, 33);
            this.btnDataIn.TabIndex = 10;
            this.btnDataIn.Text = "数据导入";
            this.btnDataIn.UseVisualStyleBackColor = false;
            this.btnDataIn.Click += new System.EventHandler(this.btnDataIn_Click);
            // 
            // btnDataOut
            // 
            this.btnDataOut.BackColor = System.Drawing.Color.Transparent;
            this.btnDataOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDataOut.Location = new System.Drawing.Point(107, 21);
            this.btnDataOut.Name = "btnDataOut";
            this.btnDataOut.Size = new System.Drawing.Size(75, 33);
            this.btnDataOut.TabIndex = 9;
            this.btnDataOut.Text = "数据导出";
            this.btnDataOut.UseVisualStyleBackColor = false;
            this.btnDataOut.Click += new System.EventHandler(this.btnDataOut_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.progressBar1);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.btn过滤无名士);
            this.panel3.Controls.Add(this.btn全反选);
            this.panel3.Controls.Add(this.btn全选);
            this.panel3.Controls.Add(this.checkedListBox1);
            this.panel3.Controls.Add(this.btn导入打开);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.btn导入关闭);
            this.panel3.Controls.Add(this.btn导入);
            this.panel3.Location = new System.Drawing.Point(480, 83);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(430, 332);
            this.panel3.TabIndex = 12;
            this.panel3.Tag = "";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(4, 307);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(112, 13);
            this.progressBar1.TabIndex = 38;
            this.progressBar1.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 288);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 37;
            this.label5.Text = "共有数据：";
            // 
            // btn过滤无名士
            // 
            this.btn过滤无名士.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn过滤无名士.Location = new System.Drawing.Point(187, 12);
            this.btn过滤无名士.Name = "btn过滤无名士";
            this.btn过滤无名士.Size = new System.Drawing.Size(76, 23);
            this.btn过滤无名士.TabIndex = 36;
            this.btn过滤无名士.Text = "过滤无名士";
            this.btn过滤无名士.UseVisualStyleBackColor = true;
            this.btn过滤无名士.Click += new System.EventHandler(this.btn过滤无名士_Click);
            // 
            // btn全反选
            // 
            this.btn全反选.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn全反选.Location = new System.Drawing.Point(99, 12);
            this.btn全反选.Name = "btn全反选";
            this.btn全反选.Size = new System.Drawing.Size(76, 23);
            this.btn全反选.TabIndex = 35;
            this.btn全反选.Text = "全反选";
            this.btn全反选.UseVisualStyleBackColor = true;
            this.btn全反选.Click += new System.EventHandler(this.btn全反选_Click);
            // 
            // btn全选
            // 
            this.btn全选.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn全选.Location = new System.Drawing.Point(8, 12);
            this.btn全选.Name = "btn全选";
            this.btn全选.Size = new System.Drawing.Size(76, 23);
            this.btn全选.TabIndex = 34;
            this.btn全选.Text = "全选";
            this.btn全选.UseVisualStyleBackColor = true;
            this.btn全选.Click += new System.EventHandler(this.btn全选_Click);
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(4, 38);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(269, 244);
            this.checkedListBox1.TabIndex = 33;
            // 
            // btn导入打开
            // 
            this.btn导入打开.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn导入打开.Location = new System.Drawing.Point(122, 285);
            this.btn导入打开.Name = "btn导入打开";
            this.btn导入打开.Size = new System.Drawing.Size(75, 35);
            this.btn导入打开.TabIndex = 32;
            this.btn导入打开.Text = "打开";
            this.btn导入打开.UseVisualStyleBackColor = true;
            this.btn导入打开.Click += new System.EventHandler(this.btn导入打开_Click);
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label6.Location = new System.Drawing.Point(280, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(147, 268);
            this.label6.TabIndex = 31;
            this.label6.Text = resources.GetString("label6.Text");
            // 
            // btn导入关闭
            // 
            this.btn导入关闭.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn导入关闭.Location = new System.Drawing.Point(334, 285);
            this.btn导入关闭.Name = "btn导入关闭";
            this.btn导入关闭.Size = new System.Drawing.Size(75, 35);
            this.btn导入关闭.TabIndex = 30;
            this.btn导入关闭.Text = "关闭";
            this.btn导入关闭.UseVisualStyleBackColor = true;
            this.btn导入关闭.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btn导入
            // 
            this.btn导入.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn导入.Location = new System.Drawing.Point(231, 285);
            this.btn导入.Name = "btn导入";
            this.btn导入.Size = new System.Drawing.Size(75, 35);
            this.btn导入.TabIndex = 29;
            this.btn导入.Text = "导入";
            this.btn导入.UseVisualStyleBackColor = true;
            this.btn导入.Click += new System.EventHandler(this.btn导入_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // dataInAndOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(922, 461);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Name = "dataInAndOut";
            this.Text = "dataInAndOut";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        internal System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnDataIn;
        private System.Windows.Forms.Button btnDataOut;
        private System.Windows.Forms.RadioButton rdXLS;
        private System.Windows.Forms.RadioButton rdTXT;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radFAM;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.CheckBox ckb全部;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn导出;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.RadioButton rdFolder;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn过滤无名士;
        private System.Windows.Forms.Button btn全反选;
        private System.Windows.Forms.Button btn全选;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.Button btn导入打开;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btn导入关闭;
        private System.Windows.Forms.Button btn导入;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
