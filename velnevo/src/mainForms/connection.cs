/*
 * Lets the user edit one family member's relations on a form and write them back into the current
 * family. connectPerson puts a person on the central card, and loadConnection fills the father and
 * mother cards and the partner, sibling and children panels from myFam. The user then changes them
 * with the Tag-driven buttons or by dragging cards out. btng完成设置_Click reads the panels back and
 * rebuilds the relation and group objects in myFam.nowFamily, in the order partner, children,
 * siblings, parents. It then calls reflush, so the form is empty again until a person is chosen
 * anew. Shared state lives in the static infos and myFam objects.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using velnevo.controls;
using family;
namespace velnevo.mainForms
{
    public class connection : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btn新建成员;
        private System.Windows.Forms.Button btn添加夫人;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btng选择要设置者;
        private System.Windows.Forms.Button btng完成设置;
        private System.Windows.Forms.Button btng增加儿女;
        private System.Windows.Forms.Button btng增加兄弟姐妹;
        private System.Windows.Forms.Button btng母亲选择;
        private System.Windows.Forms.Button btng父亲选择;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label35;
        /// <summary>
        /// Hosts every control of the form, so the whole layout moves as one block.
        /// </summary>
        internal System.Windows.Forms.Panel pl;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The three fixed cards; each holds one person in its per field, or null when empty.
        /// </summary>
        internal velnevo.controls.shotInfo psi_Father;
        internal velnevo.controls.shotInfo psi_Main;
        internal velnevo.controls.shotInfo psi_Mother;
        /// <summary>
        /// Each of these panels holds one shotInfo card per listed person; getPersons reads the
        /// cards back in control order, and that order is what gets saved.
        /// </summary>
        internal System.Windows.Forms.FlowLayoutPanel flp_Brohter;
        internal System.Windows.Forms.FlowLayoutPanel flp_Partner;
        internal System.Windows.Forms.FlowLayoutPanel flp_Children;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons captioned "新建" all share btn新建成员_Click, and the "添加"/"选择" buttons all share
        /// btnChose_Click. Each handler tells its buttons apart only by the Tag string, so a new
        /// button needs one of the Tag values that the handler checks.
        /// </summary>
        private void InitializeComponent()
        {
            this.pl = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.flp_Children = new System.Windows.Forms.FlowLayoutPanel();
            this.flp_Brohter = new System.Windows.Forms.FlowLayoutPanel();
            this.flp_Partner = new System.Windows.Forms.FlowLayoutPanel();
            this.psi_Main = new velnevo.controls.shotInfo();
            this.psi_Mother = new velnevo.controls.shotInfo();
            this.psi_Father = new velnevo.controls.shotInfo();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btn新建成员 = new System.Windows.Forms.Button();
            this.btn添加夫人 = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.btng选择要设置者 = new System.Windows.Forms.Button();
            this.btng完成设置 = new System.Windows.Forms.Button();
            this.btng增加儿女 = new System.Windows.Forms.Button();
            this.btng增加兄弟姐妹 = new System.Windows.Forms.Button();
            this.btng母亲选择 = new System.Windows.Forms.Button();
            this.btng父亲选择 = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.pl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pl
            // 
            this.pl.BackColor = System.Drawing.Color.Transparent;
            this.pl.Controls.Add(this.label1);
            this.pl.Controls.Add(this.flp_Children);
            this.pl.Controls.Add(this.flp_Brohter);
            this.pl.Controls.Add(this.flp_Partner);
            this.pl.Controls.Add(this.psi_Main);
            this.pl.Controls.Add(this.psi_Mother);
            this.pl.Controls.Add(this.psi_Father);
            this.pl.Controls.Add(this.button6);
            this.pl.Controls.Add(this.button5);
            this.pl.Controls.Add(this.button4);
            this.pl.Controls.Add(this.button3);
            this.pl.Controls.Add(this.btn新建成员);
            this.pl.Controls.Add(this.btn添加夫人);
            this.pl.Controls.Add(this.label10);
            this.pl.Controls.Add(this.btng选择要设置者);
            this.pl.Controls.Add(this.btng完成设置);
            this.pl.Controls.Add(this.btng增加儿女);
            this.pl.Controls.Add(this.btng增加兄弟姐妹);
            this.pl.Controls.Add(this.btng母亲选择);
            this.pl.Controls.Add(this.btng父亲选择);
            this.pl.Controls.Add(this.label36);
            this.pl.Controls.Add(this.label34);
            this.pl.Controls.Add(this.label33);
            this.pl.Controls.Add(this.label35);
            this.pl.Location = new System.Drawing.Point(1, 2);
            this.pl.Name = "pl";
            this.pl.Size = new System.Drawing.Size(726, 518);
            this.pl.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.Location = new System.Drawing.Point(14, 468);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(665, 42);
            this.label1.TabIndex = 53;
            this.label1.Text = "小提示：\r\n选择成员：从列表中拖动到相应位置；删除成员：将成员从相应位置拖出去；修改排行：直接左右拖动成员" +
                "\r\n建议从家谱最顶层向最底层设置关系 或在设置关系时增加成员完成家谱录入，可以防止漏填、重复";
            // 
            // flp_Children
            // 
            this.flp_Children.AutoScroll = true;
            this.flp_Children.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flp_Children.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flp_Children.Location = new System.Drawing.Point(8, 339);
            this.flp_Children.Name = "flp_Children";
            this.flp_Children.Size = new System.Drawing.Size(711, 122);
            this.flp_Children.TabIndex = 52;
            // 
            // flp_Brohter
            // 
            this.flp_Brohter.AutoScroll = true;
            this.flp_Brohter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flp_Brohter.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flp_Brohter.Location = new System.Drawing.Point(202, 192);
            this.flp_Brohter.Name = "flp_Brohter";
            this.flp_Brohter.Size = new System.Drawing.Size(517, 122);
            this.flp_Brohter.TabIndex = 51;
            // 
            // flp_Partner
            // 
            this.flp_Partner.AutoScroll = true;
            this.flp_Partner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flp_Partner.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flp_Partner.Location = new System.Drawing.Point(396, 35);
            this.flp_Partner.Name = "flp_Partner";
            this.flp_Partner.Size = new System.Drawing.Size(323, 102);
            this.flp_Partner.TabIndex = 50;
            // 
            // psi_Main
            // 
            this.psi_Main.BackColor = System.Drawing.Color.Transparent;
            this.psi_Main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.psi_Main.Location = new System.Drawing.Point(17, 196);
            this.psi_Main.Name = "psi_Main";
            this.psi_Main.Size = new System.Drawing.Size(168, 93);
            this.psi_Main.TabIndex = 48;
            this.psi_Main.mouseMove += new velnevo.controls.shotInfo.mouse_Move(this.shotInfo_mouseMove);
            this.psi_Main.mouseUp += new velnevo.controls.shotInfo.mouse_Up(this.shotInfo_mouseUp);
            // 
            // psi_Mother
            // 
            this.psi_Mother.BackColor = System.Drawing.Color.Transparent;
            this.psi_Mother.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.psi_Mother.Location = new System.Drawing.Point(223, 29);
            this.psi_Mother.Name = "psi_Mother";
            this.psi_Mother.Size = new System.Drawing.Size(165, 77);
            this.psi_Mother.TabIndex = 47;
            // 
            // psi_Father
            // 
            this.psi_Father.BackColor = System.Drawing.Color.Transparent;
            this.psi_Father.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.psi_Father.Location = new System.Drawing.Point(11, 29);
            this.psi_Father.Name = "psi_Father";
            this.psi_Father.Size = new System.Drawing.Size(165, 77);
            this.psi_Father.TabIndex = 46;
            // 
            // button6
            // 
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button6.Location = new System.Drawing.Point(121, 311);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(54, 26);
            this.button6.TabIndex = 45;
            this.button6.Tag = "儿女";
            this.button6.Text = "新建";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.btn新建成员_Click);
            // 
            // button5
            // 
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.Location = new System.Drawing.Point(350, 165);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(54, 26);
            this.button5.TabIndex = 44;
            this.button5.Tag = "兄弟姐妹";
            this.button5.Text = "新建";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.btn新建成员_Click);
            // 
            // button4
            // 
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Location = new System.Drawing.Point(545, 7);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(54, 26);
            this.button4.TabIndex = 43;
            this.button4.Tag = "配偶";
            this.button4.Text = "新建";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.btn新建成员_Click);
            // 
            // button3
            // 
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(325, 108);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(54, 26);
            this.button3.TabIndex = 42;
            this.button3.Tag = "母亲";
            this.button3.Text = "新建";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.btn新建成员_Click);
            // 
            // btn新建成员
            // 
            this.btn新建成员.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn新建成员.Location = new System.Drawing.Point(104, 108);
            this.btn新建成员.Name = "btn新建成员";
            this.btn新建成员.Size = new System.Drawing.Size(54, 26);
            this.btn新建成员.TabIndex = 41;
            this.btn新建成员.Tag = "父亲";
            this.btn新建成员.Text = "新建";
            this.btn新建成员.UseVisualStyleBackColor = true;
            this.btn新建成员.Click += new System.EventHandler(this.btn新建成员_Click);
            // 
            // btn添加夫人
            // 
            this.btn添加夫人.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn添加夫人.Location = new System.Drawing.Point(474, 7);
            this.btn添加夫人.Name = "btn添加夫人";
            this.btn添加夫人.Size = new System.Drawing.Size(55, 26);
            this.btn添加夫人.TabIndex = 40;
            this.btn添加夫人.Tag = "配偶";
            this.btn添加夫人.Text = "添加";
            this.btn添加夫人.UseVisualStyleBackColor = true;
            this.btn添加夫人.Click += new System.EventHandler(this.btnChose_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.DimGray;
            this.label10.Location = new System.Drawing.Point(428, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 14);
            this.label10.TabIndex = 39;
            this.label10.Text = "配偶:";
            // 
            // btng选择要设置者
            // 
            this.btng选择要设置者.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btng选择要设置者.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btng选择要设置者.Location = new System.Drawing.Point(8, 146);
            this.btng选择要设置者.Name = "btng选择要设置者";
            this.btng选择要设置者.Size = new System.Drawing.Size(94, 44);
            this.btng选择要设置者.TabIndex = 38;
            this.btng选择要设置者.Text = "选择要设置者";
            this.btng选择要设置者.UseVisualStyleBackColor = false;
            this.btng选择要设置者.Click += new System.EventHandler(this.btng选择要设置者_Click);
            // 
            // btng完成设置
            // 
            this.btng完成设置.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btng完成设置.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btng完成设置.Location = new System.Drawing.Point(104, 146);
            this.btng完成设置.Name = "btng完成设置";
            this.btng完成设置.Size = new System.Drawing.Size(94, 44);
            this.btng完成设置.TabIndex = 37;
            this.btng完成设置.Text = "完成设置";
            this.btng完成设置.UseVisualStyleBackColor = false;
            this.btng完成设置.Click += new System.EventHandler(this.btng完成设置_Click);
            // 
            // btng增加儿女
            // 
            this.btng增加儿女.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btng增加儿女.Location = new System.Drawing.Point(52, 311);
            this.btng增加儿女.Name = "btng增加儿女";
            this.btng增加儿女.Size = new System.Drawing.Size(51, 26);
            this.btng增加儿女.TabIndex = 36;
            this.btng增加儿女.Tag = "儿女";
            this.btng增加儿女.Text = "添加";
            this.btng增加儿女.UseVisualStyleBackColor = true;
            this.btng增加儿女.Click += new System.EventHandler(this.btnChose_Click);
            // 
            // btng增加兄弟姐妹
            // 
            this.btng增加兄弟姐妹.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btng增加兄弟姐妹.Location = new System.Drawing.Point(279, 165);
            this.btng增加兄弟姐妹.Name = "btng增加兄弟姐妹";
            this.btng增加兄弟姐妹.Size = new System.Drawing.Size(54, 26);
            this.btng增加兄弟姐妹.TabIndex = 35;
            this.btng增加兄弟姐妹.Tag = "兄弟姐妹";
            this.btng增加兄弟姐妹.Text = "添加";
            this.btng增加兄弟姐妹.UseVisualStyleBackColor = true;
            this.btng增加兄弟姐妹.Click += new System.EventHandler(this.btnChose_Click);
            // 
            // btng母亲选择
            // 
            this.btng母亲选择.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btng母亲选择.Location = new System.Drawing.Point(230, 108);
            this.btng母亲选择.Name = "btng母亲选择";
            this.btng母亲选择.Size = new System.Drawing.Size(49, 26);
            this.btng母亲选择.TabIndex = 33;
            this.btng母亲选择.Tag = "母亲";
            this.btng母亲选择.Text = "选择";
            this.btng母亲选择.UseVisualStyleBackColor = true;
            this.btng母亲选择.Click += new System.EventHandler(this.btnChose_Click);
            // 
            // btng父亲选择
            // 
            this.btng父亲选择.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btng父亲选择.Location = new System.Drawing.Point(26, 108);
            this.btng父亲选择.Name = "btng父亲选择";
            this.btng父亲选择.Size = new System.Drawing.Size(45, 26);
            this.btng父亲选择.TabIndex = 31;
            this.btng父亲选择.Tag = "父亲";
            this.btng父亲选择.Text = "选择";
            this.btng父亲选择.UseVisualStyleBackColor = true;
            this.btng父亲选择.Click += new System.EventHandler(this.btnChose_Click);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label36.ForeColor = System.Drawing.Color.DimGray;
            this.label36.Location = new System.Drawing.Point(225, 10);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(45, 14);
            this.label36.TabIndex = 30;
            this.label36.Text = "母亲:";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label34.ForeColor = System.Drawing.Color.DimGray;
            this.label34.Location = new System.Drawing.Point(11, 315);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(45, 14);
            this.label34.TabIndex = 29;
            this.label34.Text = "儿女:";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label33.ForeColor = System.Drawing.Color.DimGray;
            this.label33.Location = new System.Drawing.Point(204, 176);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(75, 14);
            this.label33.TabIndex = 28;
            this.label33.Text = "兄弟姐妹:";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label35.ForeColor = System.Drawing.Color.DimGray;
            this.label35.Location = new System.Drawing.Point(14, 10);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(45, 14);
            this.label35.TabIndex = 9;
            this.label35.Text = "父亲:";
            // 
            // connection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(777, 528);
            this.Controls.Add(this.pl);
            this.Name = "connection";
            this.Text = "connection";
            this.pl.ResumeLayout(false);
            this.pl.PerformLayout();
            this.ResumeLayout(false);

        }
        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer wires only psi_Main's drag events, so the father and mother cards are
        /// hooked up here as well.
        /// </summary>
        public connection()
        {
            InitializeComponent();
            setShotInfoEvent(psi_Father);
            setShotInfoEvent(psi_Mother);
            setShotInfoEvent(psi_Main);
        }
        #region--滑过的相关事件
        /// <summary>
        /// Starts a drag with the left button, unless the floating person window is already
        /// showing. It centres that window on the cursor and shows the card's person, or a blank
        /// person if the card is empty. It then takes the person out of its source: a card inside a
        /// flow panel is removed, and a fixed card is cleared. This is how dragging a member out
        /// deletes it from that position.
        /// </summary>
        private void shotInfo_mouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && !infos.FrmConMovPerson.showing)
            {
                infos.FrmConMovPerson.Location = new System.Drawing.Point(Control.MousePosition.X - infos.FrmConMovPerson.Size.Width / 2, Control.MousePosition.Y - infos.FrmConMovPerson.Height / 2);
                person p = new person();
                if ((sender as shotInfo).per != null) p = (sender as shotInfo).per;
                infos.showMovePerson(p);
                if ((sender as shotInfo).Parent is FlowLayoutPanel)
                    ((sender as shotInfo).Parent as FlowLayoutPanel).Controls.Remove(sender as shotInfo);
                else (sender as shotInfo).setPerson(null);
            }
        }

        /// <summary>
        /// Any mouse release ends the drag by hiding the floating window.
        /// </summary>
        private void shotInfo_mouseUp(object sender, MouseEventArgs e)
        {
            infos.FrmConMovPerson.hideFrm();
        }
        /// <summary>
        /// Called for the fixed cards and for every card built by newShotInfo, so dynamically added
        /// members can be dragged too.
        /// </summary>
        internal void setShotInfoEvent(velnevo.controls.shotInfo s)
        {
            s.mouseMove += new shotInfo.mouse_Move(shotInfo_mouseMove);
            s.mouseUp += new shotInfo.mouse_Up(shotInfo_mouseUp);
        }
        #endregion
        /// <summary>
        /// Commits the edited relations of the central person. It needs psi_Main to hold a person,
        /// and it marks the family as changed before anything is rebuilt. The panel lists are read
        /// once, up front, and every phase below works from those lists.
        /// </summary>
        private void btng完成设置_Click(object sender, EventArgs e)
        {
            if (psi_Main.per == null)
            {
                MessageBox.Show("没有选择要设置关系的成员！");
                return;
            }
            myFam.familyChange = true;
            person p = psi_Main.per;
            Guid guid = p.guid;
            p.setConnection = true;
            ArrayList partners, brothers, childrens;
            partners = getPersons(flp_Partner);
            brothers = getPersons(flp_Brohter);
            childrens = getPersons(flp_Children);
            #region--获取夫妻关系
            // newRelation adds nothing when the partner panel is empty, so a person with no
            // partners gets no relation.
            if (p.partner == null)
            {
                newRelation(p, partners, "配偶");
            }
            else
            {
                // If p is the second person of someone else's spouse relation, p is not in its own
                // partner panel. relasePersons then clears p.partner, the old relation is dropped,
                // and a new one is built with p as its first person.
                relation r = p.partner;
                relasePersons(p.partner, partners);
                if (p.partner == null)
                {
                    myFam.nowFamily.relations.Remove(r);
                    newRelation(p, partners, "配偶");
                }
                else rebultNewRelation(p.partner, partners, "配偶");
            }
            #endregion
            #region--获取子女关系
            // This is a first children relation: the children also become one sibling group, which
            // newGroup skips when there are fewer than two.
            if (p.children == null)
            {
                newRelation(p, childrens, "亲子");
                newGroup(childrens, "兄弟");
            }
            else
            {
                #region 解除与兄弟姐妹的关系
                // The first existing child's sibling group is trimmed and then given the new
                // children list, so all siblings follow the children panel. An only child has no
                // group yet: the children become one.
                if (p.children.getSecondPersons().Count > 0)
                {
                    if ((p.children.getSecondPersons()[0] as person).brothers == null) newGroup(childrens, "兄弟");
                    relasePersons((p.children.getSecondPersons()[0] as person).brothers, childrens);
                    rebultNewRelation((p.children.getSecondPersons()[0] as person).brothers, childrens);
                }
                #endregion
                // Children missing from the panel have their father link cleared first, and the
                // relation is then reshaped to the panel's list.
                relasePersons(p.children, childrens);
                rebultNewRelation(p.children, childrens, "亲子");
            }
            #endregion
            #region--获取兄弟姐妹关系
            // brothers always holds at least the central person (see getPersons), and newGroup
            // needs two or more, so a group appears only when real siblings were listed.
            if (p.brothers == null)
            {
                if (brothers.Count != 0) newGroup(brothers, "兄弟");
            }
            else
            {
                // Clears the father link of any child of p's father who is not in
                // myFam.getBrothers(p, true).
                if (p.father != null)
                    relasePersons(p.father, myFam.getBrothers(p, true));
                relasePersons(p.brothers, brothers);
                rebultNewRelation(p.brothers, brothers);
            }
            #endregion
            #region--获取父母关系
            // The father's children become the sibling list. With an empty sibling panel that list
            // is just [p], so the father gets a single-child relation with p.
            if (psi_Father.per != null)
            {
                if (psi_Father.per.children == null)
                {
                    newRelation(psi_Father.per, brothers, "亲子");
                }
                else
                {
                    relasePersons( psi_Father.per.children,brothers);
                    rebultNewRelation(psi_Father.per.children, brothers, "亲子");
                }
                // The mother is linked as the father's single spouse only when the father has no
                // spouse relation yet; an existing one is left as it is.
                if (psi_Mother.per != null)
                {
                    if (psi_Father.per.partner == null)
                    {
                        ArrayList al = new ArrayList();
                        al.Add(psi_Mother.per);
                        newRelation(psi_Father.per, al, "配偶");
                    }
                }
            }
            else
            {
                // The father card was emptied. Passing an empty list makes rebultNewRelation clear
                // the father's children link and remove the relation, and then p loses its father
                // link.
                if (p.father != null)
                {
                    rebultNewRelation(p.father, new ArrayList(), "亲子");
                    p.father = null;
                }
            }
            #endregion
            // reflush empties the form after saving; infos then redraws the family view and the
            // list.
            reflush();
            infos.showFamilyInfo();
            infos.frushList();
        }

        /// <summary>
        /// Replaces the group's members with the list and points each of them back at the group.
        /// Anyone dropped must be released first with relasePersons, as the commit does, or they
        /// keep pointing at this group. A null group is ignored.
        /// </summary>
        private void rebultNewRelation(group g, ArrayList al)
        {
            if (g == null) return;
            g.members = al;
            foreach (person p in g.members)
            {
                p.brothers = g;
            }
        }
        /// <summary>
        /// Builds a relation with p as its first person. A single second person is stored directly
        /// (secondType true); several go into a new group made with the same kind string. A "配偶"
        /// relation gets type 2 and sets partner on both sides, and a "亲子" relation gets type 1 and
        /// sets p.children and each child's father.
        /// </summary>
        private void newRelation(person p, ArrayList al, string s)
        {
            if (p == null) return;
            relation r = new relation();
            r.familyId = myFam.nowFamily.id;
            r.firstGuid = myFam.nowFamily.guid;
            r.firstPerson = p;
            r.guid = Guid.NewGuid();
            if (al.Count == 0)
            {
                r = null;
                return;
            }
            else if (al.Count == 1)
            {
                r.secondType = true;
                r.secondPerson = (al[0] as person);
            }
            else
            {
                r.secondType = false;
                r.secondGroup = newGroup(al, s);
            }
            myFam.nowFamily.relations.Add(r);
            if (s == "配偶")
            {
                r.type = 2;
                p.partner = r;
                foreach (person pp in al)
                {
                    pp.partner = r;
                }
            }
            else if (s == "亲子")
            {
                r.type = 1;
                p.children = r;
                foreach (person pp in al)
                {
                    pp.father = r;
                }
            }
        }
        /// <summary>
        /// Reshapes an existing relation to the list. An empty list clears the first person's link
        /// through setRelation and removes the relation. One person switches it to the direct form
        /// and drops any old group from the family. More than one reuses the old group or makes a
        /// new one, then links every member back.
        /// </summary>
        private void rebultNewRelation(relation r, ArrayList al, string s)
        {
            if (al.Count == 0)
            {
                setRelation(r.firstPerson, null, s, false);
                myFam.nowFamily.relations.Remove(r);
            }
            if (al.Count == 1)
            {
                r.secondType = true;
                r.secondPerson = (al[0] as person);
                setRelation((al[0] as person), r, s, true);
                if (r.secondGroup != null)
                {
                    myFam.nowFamily.groups.Remove(r.secondGroup);
                    r.secondGroup = null;
                }
            }
            if (al.Count > 1)
            {
                r.secondType = false;
                r.secondPerson = null;
                if (r.secondGroup != null)
                {
                    r.secondGroup.members = al;
                }
                else r.secondGroup = newGroup(al, s);
                foreach (person p in al)
                {
                    setRelation(p, r, s, true);
                }
            }
        }

        /// <summary>
        /// For "亲子", type true means p is a child (father field) and false means p is the parent
        /// (children field). For "配偶" both sides use partner, and setConnection is set on that
        /// person.
        /// </summary>
        private void setRelation(person p, relation r, string s, bool type)
        {
            if (p == null) return;
            if (s == "亲子")
            {
                if (type) p.father = r;
                else p.children = r;
            }
            else if (s == "配偶")
            {
                p.partner = r;
                p.setConnection = true;
            }
        }
        /// <summary>
        /// Returns null for zero or one person. "兄弟" gives type 1 and points each member's brothers
        /// at the group, and "配偶" gives type 2. Any other string leaves the type unset and the
        /// members untouched. The group is always registered in nowFamily.groups.
        /// </summary>
        private group newGroup(ArrayList al, string s)
        {
            if (al.Count <= 1) return null;
            group g = new group();
            g.guid = Guid.NewGuid();
            g.familyId = myFam.nowFamily.id;
            if (s == "兄弟")
            {
                g.type = 1;
                foreach (person p in al)
                {
                    p.brothers = g;
                }
            }
            else if (s == "配偶")
            {
                g.type = 2;
            }

            g.members = al;
            myFam.nowFamily.groups.Add(g);
            return g;
        }

        /// <summary>
        /// For every second person of the relation whose guid is not in al, clears that person's
        /// partner (type 2) or father (type 1). The relation's own member list is not changed here;
        /// rebultNewRelation does that next.
        /// </summary>
        private void relasePersons(relation r, ArrayList al)
        {
            ArrayList aL = r.getSecondPersons();
            foreach (person p in aL)
            {
                bool del = false;
                foreach (person pp in al)
                {
                    if (pp.guid == p.guid)
                    {
                        del = true;
                        break;
                    }
                }
                if (!del)
                {
                    if (r.type == 2) p.partner = null;
                    if (r.type == 1) p.father = null;
                }
            }
        }
        /// <summary>
        /// Same matching by guid as above, clearing brothers for members not kept. A null group
        /// returns early, and any exception in the loop is swallowed.
        /// </summary>
        private void relasePersons(group group, ArrayList al)
        {
            try
            {
                if (group == null) return;
                foreach (person p in group.members)
                {
                    bool del = false;
                    foreach (person pp in al)
                    {
                        if (pp.guid == p.guid)
                        {
                            del = true; break;
                        }
                    }
                    if (!del)
                    {
                        p.brothers = null;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// For the sibling panel with no cards, the result is [psi_Main.per], so a person with no
        /// listed siblings counts as a one-member sibling list. Example: with flp_Brohter empty and
        /// Ann as the central person, it returns [Ann].
        /// </summary>
        private ArrayList getPersons(FlowLayoutPanel f)
        {
            ArrayList al = new ArrayList();
            foreach (Control con in f.Controls)
            {
                if (con is velnevo.controls.shotInfo) al.Add((con as velnevo.controls.shotInfo).per);
            }
            if (f == flp_Brohter && flp_Brohter.Controls.Count == 0)
            {
                al.Add(psi_Main.per);
            }
            return al;
        }

        /// <summary>
        /// Also clears the two infos strings set by btn新建成员_Click.
        /// </summary>
        public void reflush()
        {
            psi_Father.setPerson(null);
            psi_Main.setPerson(null);
            psi_Mother.setPerson(null);
            flp_Brohter.Controls.Clear();
            flp_Children.Controls.Clear();
            flp_Partner.Controls.Clear();
            infos.nowConPersonName = "";
            infos.editPersonUseTo = "";
        }
        /// <summary>
        /// The main person is saved before reflush clears the card, then put back, and every other
        /// position is rebuilt from myFam.
        /// </summary>
        internal void loadConnection()
        {
            person p = psi_Main.per;
            reflush();
            psi_Main.setPerson(p);
            psi_Father.setPerson(myFam.getFather(p, true));
            psi_Mother.setPerson(myFam.getMather(p, true));
            foreach (person pp in myFam.getPartner(p, true))
            {
                newShotInfo(pp, flp_Partner);
            }
            foreach (person pp in myFam.getBrothers(p, true))
            {
                newShotInfo(pp, flp_Brohter);
            }
            foreach (person pp in myFam.getChildren(p, true))
            {
                newShotInfo(pp, flp_Children); ;
            }
        }
        /// <summary>
        /// Partner cards take the father card's size and the others take the main card's. The ranks
        /// of the whole panel are renumbered after each addition.
        /// </summary>
        internal void newShotInfo(person pp, FlowLayoutPanel f)
        {
            velnevo.controls.shotInfo s = new velnevo.controls.shotInfo();
            s.setPerson(pp);
            setShotInfoEvent(s);
            f.Controls.Add(s);
            if (f == infos.FrmConnection.flp_Partner) s.Size = infos.FrmConnection.psi_Father.Size;
            else s.Size = infos.FrmConnection.psi_Main.Size;
            showPanHang(f);
        }
        #region--辈分
        /// <summary>
        /// Numbers the cards in panel order. The first argument counts every card; the second
        /// counts women and men separately, and a card of neither sex gets 1 and is treated as a
        /// son. Example: men, woman, man gives (1,1,true), (2,1,false), (3,2,true).
        /// </summary>
        internal void showPanHang(FlowLayoutPanel f)
        {
            int brother = 0;
            int sonPa = 0; int daugPa = 0;
            int pa = 0;
            foreach (Control con in f.Controls)
            {
                if (con is velnevo.controls.shotInfo)
                {
                    brother++;
                    pa = 1;
                    bool son = true;
                    if ((con as velnevo.controls.shotInfo).per.sex == (int)set.sex.女)
                    {
                        daugPa++;
                        pa = daugPa;
                        son = false;
                    }
                    else if ((con as velnevo.controls.shotInfo).per.sex == (int)set.sex.男)
                    {
                        sonPa++;
                        pa = sonPa;
                    }
                    (con as velnevo.controls.shotInfo).showPaihang(brother, pa, son);
                }
            }
        }
        #endregion
        /// <summary>
        /// Makes sure the central person appears among the siblings once any sibling is listed.
        /// When the panel is empty, getPersons returns the central person, so isMe is true and
        /// nothing is added. It then moves the first child control that is a Panel to the end of
        /// the panel's order.
        /// </summary>
        internal void meInBrotherPanel()
        {
            if (getPersons(flp_Brohter).Count == 0) return;
            bool isMe = false;
            foreach (person p in getPersons(flp_Brohter))
            {
                if (p == psi_Main.per)
                {
                    isMe = true; break;
                }
            }
            if (!isMe) newShotInfo(psi_Main.per, flp_Brohter);
            foreach (Control c in flp_Brohter.Controls)
            {
                if (c is Panel)
                {
                    flp_Brohter.Controls.SetChildIndex(c, flp_Brohter.Controls.Count);
                    break;
                }
            }
        }
        #region--选中成员单位根据不同的按钮事件
        /// <summary>
        /// Stores the central person's name and the button's Tag in infos, then switches the main
        /// window to the info-writing page through its menu handler.
        /// </summary>
        private void btn新建成员_Click(object sender, EventArgs e)
        {
            if (psi_Main.per == null)
            {
                MessageBox.Show("没有选择要设置关系的成员！");
                return;
            }
            infos.nowConPersonName = psi_Main.per.name;
            infos.editPersonUseTo = (sender as Button).Tag.ToString();
            mainWinForm.mainWin.uiMainMenu_click(mainWinForm.mainWin.uiMainMenu_InfoWrite);
        }
        private void btng选择要设置者_Click(object sender, EventArgs e)
        {
            if (infos.selectedPerson == null)
            {
                MessageBox.Show("请先选择一个成员！");
                return;
            }
            connectPerson(infos.selectedPerson);
        }

        /// <summary>
        /// Only members with familyBlood can be set, and a filled central card is replaced only
        /// after the user answers Yes.
        /// </summary>
        internal void connectPerson(person p)
        {
            if (p == null) return;
            if (!p.familyBlood)
            {
                System.Windows.Forms.MessageBox.Show("只需要为本家族血统成员设置关系！");
                return;
            }
            if (psi_Main.per != null)
                if (MessageBox.Show("当前成员卡不为空，你真的要覆盖原来的吗？", "提示",
                    MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                    return;
            psi_Main.setPerson(p);
            loadConnection();
        }

        /// <summary>
        /// The father and mother buttons replace their card with the list selection, and the other
        /// Tags append a card. Nothing checks whether that person is already listed.
        /// </summary>
        private void btnChose_Click(object sender, EventArgs e)
        {
            if (psi_Main.per == null)
            {
                MessageBox.Show("没有选择要设置关系的成员！");
                return;
            }
            person p = infos.selectedPerson;
            if (p == null)
            {
                MessageBox.Show("请先从列表选择一个成员！");
                return;
            }
            string s = (sender as Button).Tag.ToString();
            switch (s)
            {
                case "父亲":
                    psi_Father.setPerson(p);
                    break;
                case "母亲":
                    psi_Mother.setPerson(p);
                    break;
                case "配偶":
                    newShotInfo(p, infos.FrmConnection.flp_Partner);
                    break;
                case "兄弟姐妹":
                    newShotInfo(p, infos.FrmConnection.flp_Brohter);
                    meInBrotherPanel();
                    break;
                case "儿女":
                    newShotInfo(p, infos.FrmConnection.flp_Children);
                    break;
            }
        }
        #endregion
    }
}
