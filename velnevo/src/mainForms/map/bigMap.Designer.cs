namespace velnevo.mainForms.map
{
    partial class bigMap
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(bigMap));
            this.plTop = new System.Windows.Forms.Panel();
            this.btn图谱百分百 = new System.Windows.Forms.Button();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.btn图谱全显 = new System.Windows.Forms.Button();
            this.show图谱百分比 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.uiButtonClose = new velnevo.controls.uiButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.pic图谱 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查看信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重设关系ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.从此人生成系谱图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.从此人父亲生成系谱图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic图谱)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // plTop
            // 
            this.plTop.BackColor = System.Drawing.Color.Silver;
            this.plTop.Controls.Add(this.btn图谱百分百);
            this.plTop.Controls.Add(this.trackBar1);
            this.plTop.Controls.Add(this.btn图谱全显);
            this.plTop.Controls.Add(this.show图谱百分比);
            this.plTop.Controls.Add(this.label1);
            this.plTop.Controls.Add(this.uiButtonClose);
            this.plTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTop.Location = new System.Drawing.Point(0, 0);
            this.plTop.Name = "plTop";
            this.plTop.Size = new System.Drawing.Size(795, 22);
            this.plTop.TabIndex = 3;
            // 
            // btn图谱百分百
            // 
            this.btn图谱百分百.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn图谱百分百.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn图谱百分百.Location = new System.Drawing.Point(412, 0);
            this.btn图谱百分百.Name = "btn图谱百分百";
            this.btn图谱百分百.Size = new System.Drawing.Size(51, 22);
            this.btn图谱百分百.TabIndex = 22;
            this.btn图谱百分百.Text = "100%";
            this.btn图谱百分百.UseVisualStyleBackColor = true;
            this.btn图谱百分百.Click += new System.EventHandler(this.btn图谱百分百_Click);
            // 
            // trackBar1
            // 
            this.trackBar1.BackColor = System.Drawing.Color.Silver;
            this.trackBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.trackBar1.Location = new System.Drawing.Point(212, 0);
            this.trackBar1.Maximum = 200;
            this.trackBar1.Minimum = 10;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(200, 22);
            this.trackBar1.TabIndex = 19;
            this.trackBar1.Value = 100;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // btn图谱全显
            // 
            this.btn图谱全显.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn图谱全显.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn图谱全显.Location = new System.Drawing.Point(161, 0);
            this.btn图谱全显.Name = "btn图谱全显";
            this.btn图谱全显.Size = new System.Drawing.Size(51, 22);
            this.btn图谱全显.TabIndex = 21;
            this.btn图谱全显.Text = "全显";
            this.btn图谱全显.UseVisualStyleBackColor = true;
            this.btn图谱全显.Click += new System.EventHandler(this.btn图谱全显_Click);
            // 
            // show图谱百分比
            // 
            this.show图谱百分比.AutoSize = true;
            this.show图谱百分比.Dock = System.Windows.Forms.DockStyle.Left;
            this.show图谱百分比.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.show图谱百分比.Location = new System.Drawing.Point(56, 0);
            this.show图谱百分比.Name = "show图谱百分比";
            this.show图谱百分比.Size = new System.Drawing.Size(105, 14);
            this.show图谱百分比.TabIndex = 20;
            this.show图谱百分比.Text = "显示比例：100%";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "标题：";
            // 
            // uiButtonClose
            // 
            this.uiButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonClose.bgColor = System.Drawing.Color.Red;
            this.uiButtonClose.bmp = global::velnevo.Properties.Resources.btn_close_normal;
            this.uiButtonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.uiButtonClose.Location = new System.Drawing.Point(755, 0);
            this.uiButtonClose.Margin = new System.Windows.Forms.Padding(0);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.Size = new System.Drawing.Size(40, 22);
            this.uiButtonClose.TabIndex = 2;
            this.uiButtonClose.TransKey = 100;
            this.uiButtonClose.click += new velnevo.controls.uiButton.doClick(this.uiButtonClose_click);
            // 
            // panel8
            // 
            this.panel8.AutoScroll = true;
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel8.Controls.Add(this.pic图谱);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 22);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(795, 505);
            this.panel8.TabIndex = 4;
            // 
            // pic图谱
            // 
            this.pic图谱.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic图谱.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic图谱.ContextMenuStrip = this.contextMenuStrip1;
            this.pic图谱.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic图谱.Location = new System.Drawing.Point(0, 0);
            this.pic图谱.Name = "pic图谱";
            this.pic图谱.Size = new System.Drawing.Size(767, 472);
            this.pic图谱.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic图谱.TabIndex = 0;
            this.pic图谱.TabStop = false;
            this.pic图谱.Tag = "big";
            this.pic图谱.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic图谱_MouseDown);
            this.pic图谱.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic图谱_MouseMove);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查看信息ToolStripMenuItem,
            this.修改信息ToolStripMenuItem,
            this.重设关系ToolStripMenuItem,
            this.从此人生成系谱图ToolStripMenuItem,
            this.从此人父亲生成系谱图ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(197, 114);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // 查看信息ToolStripMenuItem
            // 
            this.查看信息ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("查看信息ToolStripMenuItem.Image")));
            this.查看信息ToolStripMenuItem.Name = "查看信息ToolStripMenuItem";
            this.查看信息ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.查看信息ToolStripMenuItem.Text = "查看此人信息";
            this.查看信息ToolStripMenuItem.Click += new System.EventHandler(this.查看信息ToolStripMenuItem_Click);
            // 
            // 修改信息ToolStripMenuItem
            // 
            this.修改信息ToolStripMenuItem.Image = global::velnevo.Properties.Resources.write;
            this.修改信息ToolStripMenuItem.Name = "修改信息ToolStripMenuItem";
            this.修改信息ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.修改信息ToolStripMenuItem.Text = "修改此人信息";
            this.修改信息ToolStripMenuItem.Click += new System.EventHandler(this.修改信息ToolStripMenuItem_Click);
            // 
            // 重设关系ToolStripMenuItem
            // 
            this.重设关系ToolStripMenuItem.Image = global::velnevo.Properties.Resources.connetion;
            this.重设关系ToolStripMenuItem.Name = "重设关系ToolStripMenuItem";
            this.重设关系ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.重设关系ToolStripMenuItem.Text = "重设此人关系";
            this.重设关系ToolStripMenuItem.Click += new System.EventHandler(this.重设关系ToolStripMenuItem_Click);
            // 
            // 从此人生成系谱图ToolStripMenuItem
            // 
            this.从此人生成系谱图ToolStripMenuItem.Image = global::velnevo.Properties.Resources.treeMap;
            this.从此人生成系谱图ToolStripMenuItem.Name = "从此人生成系谱图ToolStripMenuItem";
            this.从此人生成系谱图ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.从此人生成系谱图ToolStripMenuItem.Text = "从此人生成系谱图";
            this.从此人生成系谱图ToolStripMenuItem.Click += new System.EventHandler(this.从此人生成系谱图ToolStripMenuItem_Click);
            // 
            // 从此人父亲生成系谱图ToolStripMenuItem
            // 
            this.从此人父亲生成系谱图ToolStripMenuItem.Image = global::velnevo.Properties.Resources.treeMap;
            this.从此人父亲生成系谱图ToolStripMenuItem.Name = "从此人父亲生成系谱图ToolStripMenuItem";
            this.从此人父亲生成系谱图ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.从此人父亲生成系谱图ToolStripMenuItem.Text = "从此人父亲生成系谱图";
            this.从此人父亲生成系谱图ToolStripMenuItem.Click += new System.EventHandler(this.从此人父亲生成系谱图ToolStripMenuItem_Click);
            // 
            // bigMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(795, 527);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.plTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "bigMap";
            this.Text = "bigMap";
            this.plTop.ResumeLayout(false);
            this.plTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic图谱)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel plTop;
        private System.Windows.Forms.Label label1;
        private velnevo.controls.uiButton uiButtonClose;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.PictureBox pic图谱;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Button btn图谱全显;
        private System.Windows.Forms.Label show图谱百分比;
        internal System.Windows.Forms.Button btn图谱百分百;
        internal System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 查看信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 重设关系ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 从此人生成系谱图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 从此人父亲生成系谱图ToolStripMenuItem;
    }
}
