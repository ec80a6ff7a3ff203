/*
 * Draws a family tree bitmap that starts from a chosen person, and lets the user zoom, drag, save,
 * cut or open it full screen. makeTreeMap asks grawFamTree for the bitmap, using the map settings
 * in infos.set.mapSet or a new mapSet when that is null. The bitmap becomes the background of a
 * PictureBox inside the scrolling panel8. Zooming resizes that PictureBox, and the label and track
 * bar show its width as a percentage of the bitmap width. Right-clicking the picture looks up a
 * person from picMousePoint, which MouseMove keeps current, and the context menu items then act on
 * that person.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using family;
using velnevo.mainForms;
using velnevo.smallForms;

namespace velnevo.mainForms {
    public class treeMap : Form {
        public treeMap() {
            InitializeComponent();

            // Fills tpColors; makeTreeMap draws with the colors held by mapSet instead.
            setTupuColors();
        }
        
        internal Panel pl;
        private Panel panel1;
        private Panel panel8;
        private Button btn图谱百分百;
        private Button btn图谱全显;
        private Label show图谱百分比;
        private TrackBar trackBar1;
        private Button btnMapSet;
        internal PictureBox pic图谱;
        private Button btnt生成;
        internal Label lbl图谱起始者;
        private Button btnt图谱另存为;
        internal ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 查看信息ToolStripMenuItem;
        private ToolStripMenuItem 修改信息ToolStripMenuItem;
        private ToolStripMenuItem 重设关系ToolStripMenuItem;
        private IContainer components = null;
        private ToolStripMenuItem 从此人生成系谱图ToolStripMenuItem;
        private ToolStripMenuItem 从此人父亲生成系谱图ToolStripMenuItem;
        private Button btnFullScreen;
        private Button btnCut;
        private string perName = "";
        private grawFamTree gft = new grawFamTree();
        private Size neiSize = new Size(74, 43);
        private Size waiSize = new Size(76, 76);
        /// <summary>
        /// Six colors arranged as two rows by three columns, filled by setTupuColors.
        /// </summary>
        internal Color[,] tpColors = new Color[2, 3];
        private Color[,] tpDefColors = new Color[2, 3];

        #region 窗体ui接口
        public person drawStartPerson {
            set { startPerson = value; }
            get { return startPerson; }
        }
        #endregion

        //初始化颜色
        private void setTupuColors() {
            tpColors[0, 0] = Color.FromArgb(128, 255, 128);
            tpColors[1, 0] = Color.FromArgb(192, 255, 255);
            tpColors[0, 1] = Color.FromArgb(255, 128, 128);
            tpColors[1, 1] = Color.FromArgb(255, 224, 192);
            tpColors[0, 2] = Color.FromArgb(224, 224, 224);
            tpColors[1, 2] = Color.White;
        }
        private void btnt生成_Click(object sender, EventArgs e) {
            // Drawing needs a person already selected elsewhere in the program, so without one the
            // user is told and nothing changes.
            if (infos.selectedPerson == null) {
                MessageBox.Show("请选择起始者");
                return;
            }
            makeTreeMap(infos.selectedPerson);
            
        }
        //画从某个人算起的系谱图
        internal void makeTreeMap(person p) {
            // startPerson is assigned before the null check, so drawStartPerson reads null after
            // the map is cleared.
            startPerson = p;
            if (p == null) {
                pic图谱.BackgroundImage = null;
                // With no person the image is dropped and the box is moved to panel8's
                // bottom-right corner, out of the panel's visible area.
                pic图谱.Location = new Point(panel8.Width, panel8.Height);
                return;
            }
            perName = p.name;
            mapSet ms = infos.set.mapSet;
            if (ms == null) {
                ms = new mapSet();
            }
            Bitmap bg = gft.drawFamilyMap(p, ms.waiSize, ms.neiSize, ms.maxFont, ms.colors);
            // The box takes the bitmap's own size, so the zoom starts at 100%: a 1200-pixel-wide
            // bitmap gives 1200*100/1200 = 100 for both the label and the track bar, which lies
            // within the bar's 10–200 range.
            pic图谱.Size = bg.Size;
            pic图谱.Location = new Point(0, 0);
            pic图谱.BackgroundImage = bg;
            lbl图谱起始者.Text = "尺寸：" + bg.Size.Width + "×" + bg.Size.Height;
            show图谱百分比.Text = "显示比例：" + (pic图谱.Size.Width * 100 / pic图谱.BackgroundImage.Size.Width) + "%";
            trackBar1.Value = pic图谱.Size.Width * 100 / pic图谱.BackgroundImage.Size.Width;
        }

        #region 针对系谱图生成窗口中图谱pictureBox的事件
        private void pic图谱_MouseMove(object sender, MouseEventArgs e) {
            // movePic is the press point in box coordinates, and each move shifts the box by the
            // pointer's offset from it. Pressing at (50,40) and moving to (60,45) shifts the box
            // by (10,5), after which the pointer again sits at (50,40) inside the box, so movePic
            // needs no update.
            if (e.Button == MouseButtons.Left) {  //移动图片
                int x = e.X - movePic.X;
                int y = e.Y - movePic.Y;
                pic图谱.Location = new Point(pic图谱.Location.X + x, pic图谱.Location.Y + y);
            }
            // Recorded on every move, with or without a button held, so the context menu can find
            // the person under the pointer.
            picMousePoint = new Point(e.X, e.Y);
        }
        
        private void pic图谱_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                movePic = e.Location;
            }
        }

        //显示图谱百分百
        private void btn图谱百分百_Click(object sender, EventArgs e) {
            if (pic图谱.BackgroundImage == null)  //尚没有系谱图
                return;
            // Restores the bitmap's natural size and puts it back at the top-left corner of the
            // panel.
            pic图谱.Location = new Point(0, 0);
            pic图谱.Size = pic图谱.BackgroundImage.Size;
            show图谱百分比.Text = "显示比例：" + (pic图谱.Size.Width * 100 / pic图谱.BackgroundImage.Size.Width) + "%";
            trackBar1.Value = 100;
        }

        //显示图谱全图
        private void btn图谱全显_Click(object sender, EventArgs e) {
            if (pic图谱.BackgroundImage == null)  //尚没有系谱图
                return;
            pic图谱.Location = new Point(0, 0);
            // Whichever side overflows the panel more is fitted to it exactly. For a 2000×1000
            // image in a 726×469 panel, wid ≈ 2.75 and hei ≈ 2.13, so the box becomes 726 × about
            // 363 and the label reads 726*100/2000 = 36%.
            float wid = (float)pic图谱.BackgroundImage.Size.Width / (float)panel8.Size.Width;
            float hei = (float)pic图谱.BackgroundImage.Size.Height / (float)panel8.Size.Height;
            if (wid > hei) {
                pic图谱.Size = new Size(panel8.Size.Width, (int)(pic图谱.BackgroundImage.Size.Height / wid));
            }
            else {
                pic图谱.Size = new Size((int)(pic图谱.BackgroundImage.Size.Width / hei), panel8.Size.Height);
            }
            pic图谱.Location = new Point(0, 0);
            show图谱百分比.Text = "显示比例：" + (pic图谱.Size.Width * 100 / pic图谱.BackgroundImage.Size.Width) + "%";
            int val = pic图谱.Size.Width * 100 / pic图谱.BackgroundImage.Size.Width;
            // The fitted ratio can fall outside the bar's 10–200 range, and TrackBar throws when
            // Value is set out of range. The bar is clamped, while the box keeps its fitted size,
            // so a 5% fit shows 10 on the bar.
            if (val < trackBar1.Minimum) {
                trackBar1.Value = trackBar1.Minimum;
            }
            else if (val > trackBar1.Maximum) {
                trackBar1.Value = trackBar1.Maximum;
            }
            else {
                trackBar1.Value = val;
            }
        }

        //根据输入比例显示图谱
        private void trackBar1_Scroll(object sender, EventArgs e) {
            if (pic图谱.BackgroundImage == null)  //尚没有系谱图
                return;
            // Integer percentage scaling: a 2000×1000 image at 35 gives 700×350. The box's
            // location is left as it is.
            int w = pic图谱.BackgroundImage.Size.Width * trackBar1.Value / 100;
            int h = pic图谱.BackgroundImage.Size.Height * trackBar1.Value / 100;
            pic图谱.Size = new Size(w, h);
            show图谱百分比.Text = "显示比例：" + (pic图谱.Size.Width * 100 / pic图谱.BackgroundImage.Size.Width) + "%";
        }
        //把图谱全屏显示
        private void btnFullScreen_Click(object sender, EventArgs e) {
            if (pic图谱.BackgroundImage == null) {
                MessageBox.Show("尚没有可操作的图谱!");
                return;
            }
            try {
                // The full-screen window gets its own copy of the bitmap. A failure opening it is
                // told.
                map.bigMap fs = new map.bigMap(perName, new Bitmap(pic图谱.BackgroundImage));
                fs.Show();
                // The window is moved to the working area's corner after Show, then its own 100%
                // handler is called directly with null arguments.
                fs.Location = SystemInformation.WorkingArea.Location;
                fs.btn图谱百分百_Click(null,null);
            }catch(Exception){ MessageBox.Show("全屏显示失败!"); }
        }

        //切分图谱
        private void btnCut_Click(object sender, EventArgs e) {
            if (pic图谱.BackgroundImage == null) {
                MessageBox.Show("尚没有可切分的图谱!");
                return;
            }
            // Unlike the full-screen window, the cutting window receives the displayed image
            // itself rather than a copy.
            map.cutMap cm = new map.cutMap(perName, pic图谱.BackgroundImage);
            cm.Show();
        }

        //保存图谱
        private void btnt图谱另存为_Click(object sender, EventArgs e) {
            if (pic图谱.BackgroundImage == null) {
                MessageBox.Show("尚没有可保存的图谱!");
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            // The extension is only added when the user types none, and the file is always written
            // in PNG format whatever name is chosen.
            sfd.DefaultExt = ".png";
            if (sfd.ShowDialog() == DialogResult.OK) {
                pic图谱.BackgroundImage.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Png);
                MessageBox.Show("保存完成！");
            }
        }
        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 is docked at the top with the buttons, and panel8 fills the rest with AutoScroll,
        /// so a zoomed box larger than the panel can be scrolled; the track bar runs from 10 to
        /// 200.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(treeMap));
            this.pl = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.pic图谱 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查看信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重设关系ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.从此人生成系谱图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.从此人父亲生成系谱图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCut = new System.Windows.Forms.Button();
            this.btnFullScreen = new System.Windows.Forms.Button();
            this.btn图谱百分百 = new System.Windows.Forms.Button();
            this.btn图谱全显 = new System.Windows.Forms.Button();
            this.show图谱百分比 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.btnMapSet = new System.Windows.Forms.Button();
            this.btnt生成 = new System.Windows.Forms.Button();
            this.lbl图谱起始者 = new System.Windows.Forms.Label();
            this.btnt图谱另存为 = new System.Windows.Forms.Button();
            this.pl.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic图谱)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // pl
            // 
            this.pl.BackColor = System.Drawing.Color.Transparent;
            this.pl.Controls.Add(this.panel8);
            this.pl.Controls.Add(this.panel1);
            this.pl.Location = new System.Drawing.Point(0, 0);
            this.pl.Name = "pl";
            this.pl.Size = new System.Drawing.Size(726, 518);
            this.pl.TabIndex = 0;
            // 
            // panel8
            // 
            this.panel8.AutoScroll = true;
            this.panel8.BackColor = System.Drawing.Color.White;
            this.panel8.Controls.Add(this.pic图谱);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 49);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(726, 469);
            this.panel8.TabIndex = 3;
            // 
            // pic图谱
            // 
            this.pic图谱.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic图谱.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic图谱.ContextMenuStrip = this.contextMenuStrip1;
            this.pic图谱.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic图谱.Location = new System.Drawing.Point(3, 6);
            this.pic图谱.Name = "pic图谱";
            this.pic图谱.Size = new System.Drawing.Size(725, 465);
            this.pic图谱.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic图谱.TabIndex = 0;
            this.pic图谱.TabStop = false;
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
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnCut);
            this.panel1.Controls.Add(this.btnFullScreen);
            this.panel1.Controls.Add(this.btn图谱百分百);
            this.panel1.Controls.Add(this.btn图谱全显);
            this.panel1.Controls.Add(this.show图谱百分比);
            this.panel1.Controls.Add(this.trackBar1);
            this.panel1.Controls.Add(this.btnMapSet);
            this.panel1.Controls.Add(this.btnt生成);
            this.panel1.Controls.Add(this.lbl图谱起始者);
            this.panel1.Controls.Add(this.btnt图谱另存为);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(726, 49);
            this.panel1.TabIndex = 0;
            // 
            // btnCut
            // 
            this.btnCut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCut.Location = new System.Drawing.Point(338, 12);
            this.btnCut.Name = "btnCut";
            this.btnCut.Size = new System.Drawing.Size(55, 31);
            this.btnCut.TabIndex = 21;
            this.btnCut.Text = "分割";
            this.btnCut.UseVisualStyleBackColor = true;
            this.btnCut.Click += new System.EventHandler(this.btnCut_Click);
            // 
            // btnFullScreen
            // 
            this.btnFullScreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFullScreen.Location = new System.Drawing.Point(216, 12);
            this.btnFullScreen.Name = "btnFullScreen";
            this.btnFullScreen.Size = new System.Drawing.Size(55, 31);
            this.btnFullScreen.TabIndex = 20;
            this.btnFullScreen.Text = "全 屏";
            this.btnFullScreen.UseVisualStyleBackColor = true;
            this.btnFullScreen.Click += new System.EventHandler(this.btnFullScreen_Click);
            // 
            // btn图谱百分百
            // 
            this.btn图谱百分百.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn图谱百分百.Location = new System.Drawing.Point(602, 6);
            this.btn图谱百分百.Name = "btn图谱百分百";
            this.btn图谱百分百.Size = new System.Drawing.Size(44, 23);
            this.btn图谱百分百.TabIndex = 18;
            this.btn图谱百分百.Text = "100%";
            this.btn图谱百分百.UseVisualStyleBackColor = true;
            this.btn图谱百分百.Click += new System.EventHandler(this.btn图谱百分百_Click);
            // 
            // btn图谱全显
            // 
            this.btn图谱全显.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn图谱全显.Location = new System.Drawing.Point(549, 6);
            this.btn图谱全显.Name = "btn图谱全显";
            this.btn图谱全显.Size = new System.Drawing.Size(44, 23);
            this.btn图谱全显.TabIndex = 17;
            this.btn图谱全显.Text = "全显";
            this.btn图谱全显.UseVisualStyleBackColor = true;
            this.btn图谱全显.Click += new System.EventHandler(this.btn图谱全显_Click);
            // 
            // show图谱百分比
            // 
            this.show图谱百分比.AutoSize = true;
            this.show图谱百分比.Location = new System.Drawing.Point(451, 11);
            this.show图谱百分比.Name = "show图谱百分比";
            this.show图谱百分比.Size = new System.Drawing.Size(89, 12);
            this.show图谱百分比.TabIndex = 16;
            this.show图谱百分比.Text = "显示比例：100%";
            // 
            // trackBar1
            // 
            this.trackBar1.BackColor = System.Drawing.Color.White;
            this.trackBar1.Location = new System.Drawing.Point(449, 28);
            this.trackBar1.Maximum = 200;
            this.trackBar1.Minimum = 10;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(200, 45);
            this.trackBar1.TabIndex = 15;
            this.trackBar1.Value = 100;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // btnMapSet
            // 
            this.btnMapSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMapSet.Location = new System.Drawing.Point(655, 14);
            this.btnMapSet.Name = "btnMapSet";
            this.btnMapSet.Size = new System.Drawing.Size(57, 29);
            this.btnMapSet.TabIndex = 14;
            this.btnMapSet.Text = "设 置";
            this.btnMapSet.UseVisualStyleBackColor = true;
            this.btnMapSet.Click += new System.EventHandler(this.btnMapSet_Click);
            // 
            // btnt生成
            // 
            this.btnt生成.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnt生成.Location = new System.Drawing.Point(155, 12);
            this.btnt生成.Name = "btnt生成";
            this.btnt生成.Size = new System.Drawing.Size(55, 31);
            this.btnt生成.TabIndex = 11;
            this.btnt生成.Text = "生 成";
            this.btnt生成.UseVisualStyleBackColor = true;
            this.btnt生成.Click += new System.EventHandler(this.btnt生成_Click);
            // 
            // lbl图谱起始者
            // 
            this.lbl图谱起始者.AutoSize = true;
            this.lbl图谱起始者.Font = new System.Drawing.Font("楷体", 10F);
            this.lbl图谱起始者.Location = new System.Drawing.Point(3, 19);
            this.lbl图谱起始者.Name = "lbl图谱起始者";
            this.lbl图谱起始者.Size = new System.Drawing.Size(49, 14);
            this.lbl图谱起始者.TabIndex = 13;
            this.lbl图谱起始者.Text = "尺寸：";
            // 
            // btnt图谱另存为
            // 
            this.btnt图谱另存为.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnt图谱另存为.Location = new System.Drawing.Point(277, 12);
            this.btnt图谱另存为.Name = "btnt图谱另存为";
            this.btnt图谱另存为.Size = new System.Drawing.Size(55, 31);
            this.btnt图谱另存为.TabIndex = 12;
            this.btnt图谱另存为.Text = "保存";
            this.btnt图谱另存为.UseVisualStyleBackColor = true;
            this.btnt图谱另存为.Click += new System.EventHandler(this.btnt图谱另存为_Click);
            // 
            // treeMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(785, 545);
            this.Controls.Add(this.pl);
            this.Name = "treeMap";
            this.Text = "treeMap";
            this.pl.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic图谱)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);

        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            // Cleared first, so a person found in an earlier opening is never reused when this one
            // finds nobody.
            menuPerson = null;
            if (contextMenuStrip1.SourceControl is PictureBox) {  //若在图谱上右击，根据鼠标位置获取成员
                PictureBox f = (contextMenuStrip1.SourceControl as PictureBox);
                if (f.BackgroundImage == null) {  //当前没有图谱
                    // Cancelling keeps the menu from appearing at all when no map is drawn.
                    e.Cancel = true;  //无法显示菜单
                    return;
                }
                // Passes the last recorded pointer position together with the bitmap size and the
                // box's current displayed size.
                mapSelectedPerson = method.getMapPerson(picMousePoint, f.BackgroundImage.Size, f.Size);
                menuPerson = mapSelectedPerson;
            }else if (contextMenuStrip1.SourceControl is ListView) {  //右击用户列表
                // When the menu is opened from a ListView, it acts on the person selected in the
                // program instead.
                menuPerson = infos.selectedPerson;
            }
            if (menuPerson == null) {
                e.Cancel = true;
                return;
            }
            // Each item's text names the person it will act on.
            查看信息ToolStripMenuItem.Text = "查看 " + menuPerson.name + " 信息";
            修改信息ToolStripMenuItem.Text = "修改 " + menuPerson.name + " 信息";
            重设关系ToolStripMenuItem.Text = "重设 " + menuPerson.name + " 关系";
            从此人生成系谱图ToolStripMenuItem.Text = "从 " + menuPerson.name + " 生成系谱图";
            从此人父亲生成系谱图ToolStripMenuItem.Text = "从 " + menuPerson.name + " 的父亲生成系谱图";
            mainWinForm.mainWin.Focus();
        }

        private void 查看信息ToolStripMenuItem_Click(object sender, EventArgs e) {
            if (menuPerson != null) {
                infos.showPerson(menuPerson);
                // The view is switched only after the person has been handed to showPerson.
                infos.nowShow = showWin.成员展示;
            }
        }

        private void 修改信息ToolStripMenuItem_Click(object sender, EventArgs e) {
            if (menuPerson != null) {
                infos.changePersonInfo(menuPerson);
            }
        }

        private void 重设关系ToolStripMenuItem_Click(object sender, EventArgs e) {
            if (menuPerson != null) {
                // The connection view is selected before connectPerson receives the person.
                infos.nowShow = showWin.关系设置;
                infos.FrmConnection.connectPerson(menuPerson);
            }
        }

        private void 从此人生成系谱图ToolStripMenuItem_Click(object sender, EventArgs e) {
            if (menuPerson != null) {
                makeTreeMap(menuPerson);
                infos.nowShow = showWin.系谱图;
            }
        }

        private void 从此人父亲生成系谱图ToolStripMenuItem_Click(object sender, EventArgs e) {
            if (menuPerson != null) {
                // When no father is returned, nothing is redrawn, but the view still switches to
                // the tree map.
                person father = myFam.getFather(menuPerson, true);
                if (father != null) {
                    makeTreeMap(father);
                }
                infos.nowShow = showWin.系谱图;
            }
        }

        /// <summary>
        /// Public, and updated by MouseMove; read when the context menu opens.
        /// </summary>
        public Point picMousePoint = new Point(); //鼠标当前位置
        /// <summary>
        /// Set on each left-button press and read by MouseMove while dragging.
        /// </summary>
        private Point movePic = new Point(0, 0); //拖动pic图谱的起始点
        private person startPerson; //开始人画图指针
        private person mapSelectedPerson;
        private person menuPerson;

        private void btnMapSet_Click(object sender, EventArgs e) {
            map.setMap sm = new map.setMap();
            // The setMap panel is shown inside a smallForm host, and the setMap is given a
            // reference to that host through smf.
            smallForm sf = new smallForm(sm.panel1, "系谱图设置", 1);
            sm.smf = sf;
            sf.Show();
        }
    }
}
