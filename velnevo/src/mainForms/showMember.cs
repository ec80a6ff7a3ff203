/*
 * Shows one family member's details and relatives, and lets the user move to a relative by
 * clicking. showPerson stores the person in infos.nowShowPerson, fills each label with its caption
 * plus a field of the person, picks a photo, and fills the relative buttons and flow panels. Every
 * relative button holds its person in Tag, and btnRelation_Click passes that Tag back into
 * showPerson. The edit and delete handlers act on infos.nowShowPerson, so they depend on
 * showPerson having run. Any exception thrown while filling is caught and ignored, so fields set
 * before it keep their new text.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using family;

#endregion

namespace velnevo.mainForms
{
    public class showMember : Form
    {
        #region Designer generated code

        private Button btns删除此人;
        private Button btnx修改信息;
        private Button btns另存为此人;
        private Label zhshi文化水平;
        private Label zhshi备注;
        private Label zhshi职业;
        private Label zhshi出生地;
        private Label label47;
        private FlowLayoutPanel fpl展示夫人;
        private Label label11;
        private FlowLayoutPanel fpl展示儿女;
        private FlowLayoutPanel fpl展示亲兄弟姐妹;
        private Label zhshi辈份;
        private Label zhshi排行;
        private Label label38;
        private Button btnGrandMother;
        private Button btnGrandFather;
        private Button btnMother;
        private Button btnFather;
        private Label label21;
        private Label label20;
        private Label label19;
        private Label label18;
        private Label label17;
        private Label zhshi年龄;
        private Label zhshi生肖;
        private Label zhshi逝世日期;
        private Label zhshi出生日期;
        private Label zhshi住址;
        private Label zhshi性别;
        private Label zhshi名字;
        private PictureBox pic展示照片;
        /// <summary>
        /// Internal, unlike the other controls, so code elsewhere in the assembly can reach the
        /// panel that holds every display control.
        /// </summary>
        internal Panel pl;
        private Panel panel1;
        private Label label1;

        private IContainer components = null;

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
            this.pl = new Panel();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.btns删除此人 = new Button();
            this.btnx修改信息 = new Button();
            this.btns另存为此人 = new Button();
            this.zhshi文化水平 = new Label();
            this.zhshi备注 = new Label();
            this.zhshi职业 = new Label();
            this.zhshi出生地 = new Label();
            this.label47 = new Label();
            this.fpl展示夫人 = new FlowLayoutPanel();
            this.label11 = new Label();
            this.fpl展示儿女 = new FlowLayoutPanel();
            this.fpl展示亲兄弟姐妹 = new FlowLayoutPanel();
            this.zhshi辈份 = new Label();
            this.zhshi排行 = new Label();
            this.label38 = new Label();
            this.btnGrandMother = new Button();
            this.btnGrandFather = new Button();
            this.btnMother = new Button();
            this.btnFather = new Button();
            this.label21 = new Label();
            this.label20 = new Label();
            this.label19 = new Label();
            this.label18 = new Label();
            this.label17 = new Label();
            this.zhshi年龄 = new Label();
            this.zhshi生肖 = new Label();
            this.zhshi逝世日期 = new Label();
            this.zhshi出生日期 = new Label();
            this.zhshi住址 = new Label();
            this.zhshi性别 = new Label();
            this.zhshi名字 = new Label();
            this.pic展示照片 = new PictureBox();
            this.pl.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pic展示照片)).BeginInit();
            this.SuspendLayout();
            // 
            // pl
            // 
            this.pl.BackColor = Color.Transparent;
            this.pl.Controls.Add(this.panel1);
            this.pl.Controls.Add(this.btns删除此人);
            this.pl.Controls.Add(this.btnx修改信息);
            this.pl.Controls.Add(this.btns另存为此人);
            this.pl.Controls.Add(this.zhshi文化水平);
            this.pl.Controls.Add(this.zhshi备注);
            this.pl.Controls.Add(this.zhshi职业);
            this.pl.Controls.Add(this.zhshi出生地);
            this.pl.Controls.Add(this.label47);
            this.pl.Controls.Add(this.fpl展示夫人);
            this.pl.Controls.Add(this.label11);
            this.pl.Controls.Add(this.fpl展示儿女);
            this.pl.Controls.Add(this.fpl展示亲兄弟姐妹);
            this.pl.Controls.Add(this.zhshi辈份);
            this.pl.Controls.Add(this.zhshi排行);
            this.pl.Controls.Add(this.label38);
            this.pl.Controls.Add(this.btnGrandMother);
            this.pl.Controls.Add(this.btnGrandFather);
            this.pl.Controls.Add(this.btnMother);
            this.pl.Controls.Add(this.btnFather);
            this.pl.Controls.Add(this.label21);
            this.pl.Controls.Add(this.label20);
            this.pl.Controls.Add(this.label19);
            this.pl.Controls.Add(this.label18);
            this.pl.Controls.Add(this.label17);
            this.pl.Controls.Add(this.zhshi年龄);
            this.pl.Controls.Add(this.zhshi生肖);
            this.pl.Controls.Add(this.zhshi逝世日期);
            this.pl.Controls.Add(this.zhshi出生日期);
            this.pl.Controls.Add(this.zhshi住址);
            this.pl.Controls.Add(this.zhshi性别);
            this.pl.Controls.Add(this.zhshi名字);
            this.pl.Controls.Add(this.pic展示照片);
            this.pl.Location = new Point(1, 1);
            this.pl.Name = "pl";
            this.pl.Size = new Size(726, 518);
            this.pl.TabIndex = 2;
            this.pl.Tag = "展示";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new Point(504, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(219, 227);
            this.panel1.TabIndex = 34;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 5);
            this.label1.MaximumSize = new Size(195, 0);
            this.label1.MinimumSize = new Size(195, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(195, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "未录入";
            // 
            // btns删除此人
            // 
            this.btns删除此人.FlatStyle = FlatStyle.Flat;
            this.btns删除此人.ForeColor = Color.Red;
            this.btns删除此人.Location = new Point(504, 256);
            this.btns删除此人.Name = "btns删除此人";
            this.btns删除此人.Size = new Size(90, 39);
            this.btns删除此人.TabIndex = 23;
            this.btns删除此人.Text = "删除此人";
            this.btns删除此人.UseVisualStyleBackColor = true;
            this.btns删除此人.Click += new EventHandler(this.btns删除此人_Click);
            // 
            // btnx修改信息
            // 
            this.btnx修改信息.FlatStyle = FlatStyle.Flat;
            this.btnx修改信息.Location = new Point(396, 256);
            this.btnx修改信息.Name = "btnx修改信息";
            this.btnx修改信息.Size = new Size(90, 39);
            this.btnx修改信息.TabIndex = 22;
            this.btnx修改信息.Text = "修改信息";
            this.btnx修改信息.UseVisualStyleBackColor = true;
            this.btnx修改信息.Click += new EventHandler(this.btnx修改信息_Click);
            // 
            // btns另存为此人
            // 
            this.btns另存为此人.FlatStyle = FlatStyle.Flat;
            this.btns另存为此人.Location = new Point(611, 255);
            this.btns另存为此人.Name = "btns另存为此人";
            this.btns另存为此人.Size = new Size(90, 39);
            this.btns另存为此人.TabIndex = 21;
            this.btns另存为此人.Text = "另存为";
            this.btns另存为此人.UseVisualStyleBackColor = true;
            // 
            // zhshi文化水平
            // 
            this.zhshi文化水平.AutoSize = true;
            this.zhshi文化水平.Location = new Point(251, 146);
            this.zhshi文化水平.Name = "zhshi文化水平";
            this.zhshi文化水平.Size = new Size(65, 12);
            this.zhshi文化水平.TabIndex = 33;
            this.zhshi文化水平.Text = "文化水平：";
            // 
            // zhshi备注
            // 
            this.zhshi备注.Location = new Point(273, 235);
            this.zhshi备注.Name = "zhshi备注";
            this.zhshi备注.Size = new Size(452, 46);
            this.zhshi备注.TabIndex = 32;
            this.zhshi备注.Text = "备注：";
            // 
            // zhshi职业
            // 
            this.zhshi职业.AutoSize = true;
            this.zhshi职业.Location = new Point(416, 143);
            this.zhshi职业.Name = "zhshi职业";
            this.zhshi职业.Size = new Size(41, 12);
            this.zhshi职业.TabIndex = 31;
            this.zhshi职业.Text = "职业：";
            // 
            // zhshi出生地
            // 
            this.zhshi出生地.AutoSize = true;
            this.zhshi出生地.Location = new Point(263, 176);
            this.zhshi出生地.Name = "zhshi出生地";
            this.zhshi出生地.Size = new Size(53, 12);
            this.zhshi出生地.TabIndex = 30;
            this.zhshi出生地.Text = "出生地：";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new Point(504, 9);
            this.label47.Name = "label47";
            this.label47.Size = new Size(65, 12);
            this.label47.TabIndex = 28;
            this.label47.Text = "生平简介：";
            // 
            // fpl展示夫人
            // 
            this.fpl展示夫人.AutoScroll = true;
            this.fpl展示夫人.BorderStyle = BorderStyle.FixedSingle;
            this.fpl展示夫人.FlowDirection = FlowDirection.TopDown;
            this.fpl展示夫人.Location = new Point(284, 304);
            this.fpl展示夫人.Name = "fpl展示夫人";
            this.fpl展示夫人.Size = new Size(396, 46);
            this.fpl展示夫人.TabIndex = 27;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(282, 282);
            this.label11.Name = "label11";
            this.label11.Size = new Size(41, 12);
            this.label11.TabIndex = 26;
            this.label11.Text = "配偶：";
            // 
            // fpl展示儿女
            // 
            this.fpl展示儿女.AutoScroll = true;
            this.fpl展示儿女.BorderStyle = BorderStyle.FixedSingle;
            this.fpl展示儿女.FlowDirection = FlowDirection.TopDown;
            this.fpl展示儿女.Location = new Point(16, 426);
            this.fpl展示儿女.Name = "fpl展示儿女";
            this.fpl展示儿女.Size = new Size(664, 46);
            this.fpl展示儿女.TabIndex = 25;
            // 
            // fpl展示亲兄弟姐妹
            // 
            this.fpl展示亲兄弟姐妹.AutoScroll = true;
            this.fpl展示亲兄弟姐妹.BorderStyle = BorderStyle.FixedSingle;
            this.fpl展示亲兄弟姐妹.FlowDirection = FlowDirection.TopDown;
            this.fpl展示亲兄弟姐妹.Location = new Point(16, 364);
            this.fpl展示亲兄弟姐妹.Name = "fpl展示亲兄弟姐妹";
            this.fpl展示亲兄弟姐妹.Size = new Size(664, 46);
            this.fpl展示亲兄弟姐妹.TabIndex = 24;
            // 
            // zhshi辈份
            // 
            this.zhshi辈份.AutoSize = true;
            this.zhshi辈份.Location = new Point(416, 114);
            this.zhshi辈份.Name = "zhshi辈份";
            this.zhshi辈份.Size = new Size(41, 12);
            this.zhshi辈份.TabIndex = 20;
            this.zhshi辈份.Text = "辈份：";
            // 
            // zhshi排行
            // 
            this.zhshi排行.AutoSize = true;
            this.zhshi排行.Location = new Point(275, 116);
            this.zhshi排行.Name = "zhshi排行";
            this.zhshi排行.Size = new Size(41, 12);
            this.zhshi排行.TabIndex = 19;
            this.zhshi排行.Text = "排行：";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new Point(6, 413);
            this.label38.Name = "label38";
            this.label38.Size = new Size(41, 12);
            this.label38.TabIndex = 18;
            this.label38.Text = "儿女：";
            // 
            // btnGrandMother
            // 
            this.btnGrandMother.BackColor = Color.FromArgb(255, 192, 192);
            this.btnGrandMother.FlatStyle = FlatStyle.Flat;
            this.btnGrandMother.Location = new Point(183, 304);
            this.btnGrandMother.Name = "btnGrandMother";
            this.btnGrandMother.Size = new Size(77, 40);
            this.btnGrandMother.TabIndex = 17;
            this.btnGrandMother.Text = "未知";
            this.btnGrandMother.UseVisualStyleBackColor = false;
            this.btnGrandMother.Click += new EventHandler(this.btnRelation_Click);
            // 
            // btnGrandFather
            // 
            this.btnGrandFather.BackColor = Color.FromArgb(192, 255, 255);
            this.btnGrandFather.FlatStyle = FlatStyle.Flat;
            this.btnGrandFather.ForeColor = Color.Black;
            this.btnGrandFather.Location = new Point(42, 304);
            this.btnGrandFather.Name = "btnGrandFather";
            this.btnGrandFather.Size = new Size(77, 40);
            this.btnGrandFather.TabIndex = 16;
            this.btnGrandFather.Text = "未知";
            this.btnGrandFather.UseVisualStyleBackColor = false;
            this.btnGrandFather.Click += new EventHandler(this.btnRelation_Click);
            // 
            // btnMother
            // 
            this.btnMother.BackColor = Color.FromArgb(255, 192, 192);
            this.btnMother.FlatStyle = FlatStyle.Flat;
            this.btnMother.Location = new Point(183, 236);
            this.btnMother.Name = "btnMother";
            this.btnMother.Size = new Size(77, 40);
            this.btnMother.TabIndex = 15;
            this.btnMother.Text = "未知";
            this.btnMother.UseVisualStyleBackColor = false;
            this.btnMother.Click += new EventHandler(this.btnRelation_Click);
            // 
            // btnFather
            // 
            this.btnFather.BackColor = Color.FromArgb(192, 255, 255);
            this.btnFather.FlatStyle = FlatStyle.Flat;
            this.btnFather.ForeColor = Color.Black;
            this.btnFather.Location = new Point(42, 236);
            this.btnFather.Name = "btnFather";
            this.btnFather.Size = new Size(77, 40);
            this.btnFather.TabIndex = 14;
            this.btnFather.Text = "未知";
            this.btnFather.UseVisualStyleBackColor = false;
            this.btnFather.Click += new EventHandler(this.btnRelation_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(8, 348);
            this.label21.Name = "label21";
            this.label21.Size = new Size(65, 12);
            this.label21.TabIndex = 12;
            this.label21.Text = "兄弟姐妹：";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(29, 289);
            this.label20.Name = "label20";
            this.label20.Size = new Size(41, 12);
            this.label20.TabIndex = 11;
            this.label20.Text = "爷爷：";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(169, 289);
            this.label19.Name = "label19";
            this.label19.Size = new Size(41, 12);
            this.label19.TabIndex = 10;
            this.label19.Text = "奶奶：";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(169, 221);
            this.label18.Name = "label18";
            this.label18.Size = new Size(41, 12);
            this.label18.TabIndex = 9;
            this.label18.Text = "母亲：";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(29, 221);
            this.label17.Name = "label17";
            this.label17.Size = new Size(41, 12);
            this.label17.TabIndex = 8;
            this.label17.Text = "父亲：";
            // 
            // zhshi年龄
            // 
            this.zhshi年龄.AutoSize = true;
            this.zhshi年龄.Location = new Point(416, 85);
            this.zhshi年龄.Name = "zhshi年龄";
            this.zhshi年龄.Size = new Size(41, 12);
            this.zhshi年龄.TabIndex = 7;
            this.zhshi年龄.Text = "年龄：";
            // 
            // zhshi生肖
            // 
            this.zhshi生肖.AutoSize = true;
            this.zhshi生肖.Location = new Point(416, 56);
            this.zhshi生肖.Name = "zhshi生肖";
            this.zhshi生肖.Size = new Size(41, 12);
            this.zhshi生肖.TabIndex = 6;
            this.zhshi生肖.Text = "生肖：";
            // 
            // zhshi逝世日期
            // 
            this.zhshi逝世日期.AutoSize = true;
            this.zhshi逝世日期.Location = new Point(257, 86);
            this.zhshi逝世日期.Name = "zhshi逝世日期";
            this.zhshi逝世日期.Size = new Size(59, 12);
            this.zhshi逝世日期.TabIndex = 5;
            this.zhshi逝世日期.Text = "身体健康!";
            // 
            // zhshi出生日期
            // 
            this.zhshi出生日期.AutoSize = true;
            this.zhshi出生日期.Location = new Point(251, 56);
            this.zhshi出生日期.Name = "zhshi出生日期";
            this.zhshi出生日期.Size = new Size(65, 12);
            this.zhshi出生日期.TabIndex = 4;
            this.zhshi出生日期.Text = "出生日期：";
            // 
            // zhshi住址
            // 
            this.zhshi住址.AutoSize = true;
            this.zhshi住址.Location = new Point(263, 206);
            this.zhshi住址.Name = "zhshi住址";
            this.zhshi住址.Size = new Size(41, 12);
            this.zhshi住址.TabIndex = 3;
            this.zhshi住址.Text = "住址：";
            // 
            // zhshi性别
            // 
            this.zhshi性别.AutoSize = true;
            this.zhshi性别.Location = new Point(416, 27);
            this.zhshi性别.Name = "zhshi性别";
            this.zhshi性别.Size = new Size(41, 12);
            this.zhshi性别.TabIndex = 2;
            this.zhshi性别.Text = "性别：";
            // 
            // zhshi名字
            // 
            this.zhshi名字.AutoSize = true;
            this.zhshi名字.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.zhshi名字.Location = new Point(257, 22);
            this.zhshi名字.Name = "zhshi名字";
            this.zhshi名字.Size = new Size(59, 16);
            this.zhshi名字.TabIndex = 1;
            this.zhshi名字.Text = "姓名：";
            // 
            // pic展示照片
            // 
            this.pic展示照片.BackgroundImageLayout = ImageLayout.Zoom;
            this.pic展示照片.BorderStyle = BorderStyle.FixedSingle;
            this.pic展示照片.Image = Properties.Resources.woman;
            this.pic展示照片.Location = new Point(31, 14);
            this.pic展示照片.Name = "pic展示照片";
            this.pic展示照片.Size = new Size(212, 195);
            this.pic展示照片.SizeMode = PictureBoxSizeMode.Zoom;
            this.pic展示照片.TabIndex = 0;
            this.pic展示照片.TabStop = false;
            // 
            // showMember
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(738, 552);
            this.Controls.Add(this.pl);
            this.Name = "showMember";
            this.Text = "showMember";
            this.pl.ResumeLayout(false);
            this.pl.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.pic展示照片)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public showMember()
        {
            InitializeComponent();
        }

        public void showPerson(person p)
        {
            try
            {
                // Set before any label is filled, so the edit and delete handlers target this
                // person even if a later step throws.
                infos.nowShowPerson = p;
                zhshi辈份.Text = "辈份：" + p.beiFen;
                zhshi出生日期.Text = "出生日期：" + p.birthDay;
                label1.Text = p.introduce;
                zhshi名字.Text = "姓名：" + p.name;
                zhshi年龄.Text = "年龄：" + p.AgeString();
                zhshi排行.Text = "排行：" + myFam.getNumber(p);
                zhshi生肖.Text = "生肖：" + myFam.getSX(p);
                zhshi性别.Text = "性别：" + p.sexString;
                zhshi住址.Text = "现住址：" + p.home;
                zhshi文化水平.Text = "文化水平：" + p.education;
                zhshi职业.Text = "职业：" + p.job;
                zhshi出生地.Text = "出生地：" + p.birthLocation;
                zhshi备注.Text = "备注:" + p.remarks;
                // A living person shows the fixed text instead of a death date.
                if (p.live)
                {
                    zhshi逝世日期.Text = "身体健康!";
                }
                else
                {
                    zhshi逝世日期.Text = "逝世日期：" + p.dieDay;
                }
                // Without photos, a default image is chosen by sex: only 男 gets the man image, and
                // any other value gets the woman image.
                if (p.photos.Count == 0)
                {
                    if (p.sex == (int)set.sex.男)
                    {
                        pic展示照片.Image = Properties.Resources.man;
                    }
                    else
                    {
                        pic展示照片.Image = Properties.Resources.woman;
                    }
                }
                else
                {
                    pic展示照片.Image = myFam.getFirstPhoto(p);
                }


                // The fixed buttons and the three panels are all refilled on every call, so
                // nothing from the previous person stays shown.
                showConnectionButton(myFam.getFather(p, true), btnFather);
                showConnectionButton(myFam.getMather(p, true), btnMother);
                showConnectionButton(myFam.getGrandFather(p, true), btnGrandFather);
                showConnectionButton(myFam.getGrandMather(p, true), btnGrandMother);
                showFpl(fpl展示亲兄弟姐妹, myFam.getBrothers(p, true));
                showFpl(fpl展示儿女, myFam.getChildren(p, true));
                showFpl(fpl展示夫人, myFam.getPartner(p, true));
            }
            catch
            {
            }
        }

        private void showFpl(FlowLayoutPanel fpl, ArrayList al)
        {
            // Cleared first so buttons from the previously shown person do not pile up; they are
            // disposed, being made anew for each person.
            foreach (Control c in new ArrayList(fpl.Controls)) c.Dispose();
            fpl.Controls.Clear();
            foreach (person p in al)
            {
                showConnectionButton(fpl, p);
            }
        }

        /// <summary>
        /// A missing relative resets both Text and Tag, and btnRelation_Click ignores a button with
        /// a null Tag. Without the reset, a click would still open the previous person's relative.
        /// </summary>
        private void showConnectionButton(person p, Button b)
        {
            if (p == null)
            {
                b.Tag = null;
                b.Text = "未知";
            }
            else
            {
                b.Tag = p;
                b.Text = p.name;
            }
        }

        /// <summary>
        /// Makes a 63×25 button for one relative in a list. It uses the same Tag and click handler
        /// as the fixed buttons, so clicking it opens that relative.
        /// </summary>
        private void showConnectionButton(FlowLayoutPanel fpl, person pr)
        {
            var btn = new Button();
            btn.Size = new Size(63, 25);
            btn.FlatStyle = FlatStyle.Flat;
            btn.Text = pr.name;
            btn.Tag = pr;
            btn.Click += btnRelation_Click;
            // These colours match the fixed male and female buttons. A sex value other than 男 or 女
            // keeps the default button colour.
            if (pr.sex == (int)set.sex.男)
            {
                btn.BackColor = Color.FromArgb(192, 255, 255);
            }
            else if (pr.sex == (int)set.sex.女)
            {
                btn.BackColor = Color.FromArgb(255, 192, 192);
            }
            fpl.Controls.Add(btn);
        }

        private void btnRelation_Click(object sender, EventArgs e)
        {
            // Clicking a button that still shows 未知 does nothing.
            if ((sender as Button).Tag != null)
            {
                showPerson((sender as Button).Tag as person);
                return;
            }
        }

        private void btnx修改信息_Click(object sender, EventArgs e)
        {
            // Passes whoever is shown now. This is null after a delete, until showPerson runs
            // again.
            infos.changePersonInfo(infos.nowShowPerson);
        }

        private void btns删除此人_Click(object sender, EventArgs e)
        {
            // Only Yes goes on; No, Cancel, or closing the box leaves the person in place.
            if (MessageBox.Show("你真的要删除此人吗？", "提示", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
            {
                // The steps run in this order: the person is removed, the list is refreshed, a
                // blank person is shown through infos, and the current-person reference is cleared
                // last.
                myFam.delPerson(infos.nowShowPerson);
                infos.frushList();
                infos.showPerson(new person());
                infos.nowShowPerson = null;
            }
        }
    }
}
