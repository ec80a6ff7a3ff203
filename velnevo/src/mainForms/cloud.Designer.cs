namespace velnevo.mainForms
{
    partial class cloud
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
            this.pl = new System.Windows.Forms.Panel();
            this.plShow = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.btnGenerationDiscuss = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btnUserInfoChange = new System.Windows.Forms.Button();
            this.btnSerchName = new System.Windows.Forms.Button();
            this.btnUerInfoShow = new System.Windows.Forms.Button();
            this.lblShowMap = new System.Windows.Forms.Label();
            this.btnMyStore = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnWebFamilyStore = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnWebFamily = new System.Windows.Forms.Button();
            this.pl.SuspendLayout();
            this.plShow.SuspendLayout();
            this.SuspendLayout();
            // 
            // pl
            // 
            this.pl.BackColor = System.Drawing.Color.Transparent;
            this.pl.Controls.Add(this.plShow);
            this.pl.Controls.Add(this.btnGenerationDiscuss);
            this.pl.Controls.Add(this.label3);
            this.pl.Controls.Add(this.btnUserInfoChange);
            this.pl.Controls.Add(this.btnSerchName);
            this.pl.Controls.Add(this.btnUerInfoShow);
            this.pl.Controls.Add(this.lblShowMap);
            this.pl.Controls.Add(this.btnMyStore);
            this.pl.Controls.Add(this.label2);
            this.pl.Controls.Add(this.btnWebFamilyStore);
            this.pl.Controls.Add(this.label1);
            this.pl.Controls.Add(this.btnWebFamily);
            this.pl.Location = new System.Drawing.Point(4, 3);
            this.pl.Name = "pl";
            this.pl.Size = new System.Drawing.Size(950, 518);
            this.pl.TabIndex = 0;
            // 
            // plShow
            // 
            this.plShow.Controls.Add(this.label4);
            this.plShow.Location = new System.Drawing.Point(148, 36);
            this.plShow.Name = "plShow";
            this.plShow.Size = new System.Drawing.Size(802, 482);
            this.plShow.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(346, 402);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(245, 60);
            this.label4.TabIndex = 12;
            this.label4.Text = "简单信息\r\n详细信息\r\n我的匹配\r\n站内信息\r\n。。。。参在浏览器上完成的就用浏览器完成\r\n";
            this.label4.Visible = false;
            // 
            // btnGenerationDiscuss
            // 
            this.btnGenerationDiscuss.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGenerationDiscuss.Location = new System.Drawing.Point(25, 199);
            this.btnGenerationDiscuss.Name = "btnGenerationDiscuss";
            this.btnGenerationDiscuss.Size = new System.Drawing.Size(104, 29);
            this.btnGenerationDiscuss.TabIndex = 11;
            this.btnGenerationDiscuss.Text = "辈分讨论会";
            this.btnGenerationDiscuss.UseVisualStyleBackColor = true;
            this.btnGenerationDiscuss.Visible = false;
            this.btnGenerationDiscuss.Click += new System.EventHandler(this.btnGenerationDiscuss_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.label3.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.label3.Location = new System.Drawing.Point(35, 292);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 19);
            this.label3.TabIndex = 11;
            this.label3.Text = "个人信息";
            this.label3.Visible = false;
            // 
            // btnUserInfoChange
            // 
            this.btnUserInfoChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUserInfoChange.Location = new System.Drawing.Point(25, 356);
            this.btnUserInfoChange.Name = "btnUserInfoChange";
            this.btnUserInfoChange.Size = new System.Drawing.Size(104, 29);
            this.btnUserInfoChange.TabIndex = 8;
            this.btnUserInfoChange.Text = "修改个人信息";
            this.btnUserInfoChange.UseVisualStyleBackColor = true;
            this.btnUserInfoChange.Visible = false;
            this.btnUserInfoChange.Click += new System.EventHandler(this.btnUserInfoChange_Click);
            // 
            // btnSerchName
            // 
            this.btnSerchName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSerchName.Location = new System.Drawing.Point(25, 241);
            this.btnSerchName.Name = "btnSerchName";
            this.btnSerchName.Size = new System.Drawing.Size(104, 29);
            this.btnSerchName.TabIndex = 4;
            this.btnSerchName.Text = "姓名查询";
            this.btnSerchName.UseVisualStyleBackColor = true;
            this.btnSerchName.Visible = false;
            this.btnSerchName.Click += new System.EventHandler(this.btnSerchName_Click);
            // 
            // btnUerInfoShow
            // 
            this.btnUerInfoShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUerInfoShow.Location = new System.Drawing.Point(25, 314);
            this.btnUerInfoShow.Name = "btnUerInfoShow";
            this.btnUerInfoShow.Size = new System.Drawing.Size(104, 29);
            this.btnUerInfoShow.TabIndex = 9;
            this.btnUerInfoShow.Text = "查看个人信息";
            this.btnUerInfoShow.UseVisualStyleBackColor = true;
            this.btnUerInfoShow.Visible = false;
            this.btnUerInfoShow.Click += new System.EventHandler(this.btnUerInfoShow_Click);
            // 
            // lblShowMap
            // 
            this.lblShowMap.AutoSize = true;
            this.lblShowMap.BackColor = System.Drawing.Color.Transparent;
            this.lblShowMap.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShowMap.ForeColor = System.Drawing.Color.Navy;
            this.lblShowMap.Location = new System.Drawing.Point(150, 4);
            this.lblShowMap.Name = "lblShowMap";
            this.lblShowMap.Size = new System.Drawing.Size(180, 28);
            this.lblShowMap.TabIndex = 13;
            this.lblShowMap.Text = "家谱库→我的仓库";
            // 
            // btnMyStore
            // 
            this.btnMyStore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMyStore.Location = new System.Drawing.Point(25, 41);
            this.btnMyStore.Name = "btnMyStore";
            this.btnMyStore.Size = new System.Drawing.Size(104, 29);
            this.btnMyStore.TabIndex = 7;
            this.btnMyStore.Text = "我的仓库";
            this.btnMyStore.UseVisualStyleBackColor = true;
            this.btnMyStore.Click += new System.EventHandler(this.btnMyStore_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.label2.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.label2.Location = new System.Drawing.Point(35, 177);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 19);
            this.label2.TabIndex = 10;
            this.label2.Text = "云家谱网";
            this.label2.Visible = false;
            // 
            // btnWebFamilyStore
            // 
            this.btnWebFamilyStore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWebFamilyStore.Location = new System.Drawing.Point(25, 125);
            this.btnWebFamilyStore.Name = "btnWebFamilyStore";
            this.btnWebFamilyStore.Size = new System.Drawing.Size(104, 29);
            this.btnWebFamilyStore.TabIndex = 5;
            this.btnWebFamilyStore.Text = "云家谱总库";
            this.btnWebFamilyStore.UseVisualStyleBackColor = true;
            this.btnWebFamilyStore.Click += new System.EventHandler(this.btnWebFamilyStore_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.label1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(43, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 19);
            this.label1.TabIndex = 3;
            this.label1.Text = "家谱库";
            // 
            // btnWebFamily
            // 
            this.btnWebFamily.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWebFamily.Location = new System.Drawing.Point(25, 83);
            this.btnWebFamily.Name = "btnWebFamily";
            this.btnWebFamily.Size = new System.Drawing.Size(104, 29);
            this.btnWebFamily.TabIndex = 2;
            this.btnWebFamily.Text = "我的网络家谱";
            this.btnWebFamily.UseVisualStyleBackColor = true;
            this.btnWebFamily.Click += new System.EventHandler(this.btnWebFamily_Click);
            // 
            // cloud
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(966, 547);
            this.Controls.Add(this.pl);
            this.Name = "cloud";
            this.Text = "cloud";
            this.pl.ResumeLayout(false);
            this.pl.PerformLayout();
            this.plShow.ResumeLayout(false);
            this.plShow.PerformLayout();
            this.ResumeLayout(false);

        }
        internal System.Windows.Forms.Panel pl;
        private System.Windows.Forms.Panel plShow;
        private System.Windows.Forms.Button btnWebFamily;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnUerInfoShow;
        private System.Windows.Forms.Button btnWebFamilyStore;
        private System.Windows.Forms.Button btnUserInfoChange;
        private System.Windows.Forms.Button btnSerchName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnGenerationDiscuss;
        private System.Windows.Forms.Label lblShowMap;
        private System.Windows.Forms.Button btnMyStore;
    }
}
