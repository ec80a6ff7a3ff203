namespace velnevo.mainForms
{
    partial class writeInfo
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.pl = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbOtherFamily = new System.Windows.Forms.RadioButton();
            this.rbThisFamily = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tbRemarks = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.tbIntro = new System.Windows.Forms.TextBox();
            this.pl录入信息 = new System.Windows.Forms.Panel();
            this.cbBeiFen = new System.Windows.Forms.ComboBox();
            this.ckb自动填出生地 = new System.Windows.Forms.CheckBox();
            this.cbBirthLocation = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.cbJob = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cbEdu = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cbHome = new System.Windows.Forms.ComboBox();
            this.ckb自动填辈份 = new System.Windows.Forms.CheckBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.getDate2 = new velnevo.controls.getDate();
            this.getDate1 = new velnevo.controls.getDate();
            this.panel12 = new System.Windows.Forms.Panel();
            this.rdbDied = new System.Windows.Forms.RadioButton();
            this.rdbLive = new System.Windows.Forms.RadioButton();
            this.label61 = new System.Windows.Forms.Label();
            this.picPhotoShow = new System.Windows.Forms.PictureBox();
            this.label46 = new System.Windows.Forms.Label();
            this.lblShowUse = new System.Windows.Forms.Label();
            this.btn清除照片 = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSavePerson = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.rbSexUnknow = new System.Windows.Forms.RadioButton();
            this.rbSexWoman = new System.Windows.Forms.RadioButton();
            this.rbSexMan = new System.Windows.Forms.RadioButton();
            this.tbName = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.btn选择照片 = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.pl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pl录入信息.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPhotoShow)).BeginInit();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // pl
            // 
            this.pl.BackColor = System.Drawing.Color.Transparent;
            this.pl.Controls.Add(this.panel1);
            this.pl.Controls.Add(this.label1);
            this.pl.Controls.Add(this.tbRemarks);
            this.pl.Controls.Add(this.label39);
            this.pl.Controls.Add(this.tbIntro);
            this.pl.Controls.Add(this.pl录入信息);
            this.pl.Controls.Add(this.getDate2);
            this.pl.Controls.Add(this.getDate1);
            this.pl.Controls.Add(this.panel12);
            this.pl.Controls.Add(this.label61);
            this.pl.Controls.Add(this.picPhotoShow);
            this.pl.Controls.Add(this.label46);
            this.pl.Controls.Add(this.lblShowUse);
            this.pl.Controls.Add(this.btn清除照片);
            this.pl.Controls.Add(this.label32);
            this.pl.Controls.Add(this.btnClear);
            this.pl.Controls.Add(this.btnSavePerson);
            this.pl.Controls.Add(this.panel6);
            this.pl.Controls.Add(this.tbName);
            this.pl.Controls.Add(this.button2);
            this.pl.Controls.Add(this.btn选择照片);
            this.pl.Controls.Add(this.label24);
            this.pl.Controls.Add(this.label25);
            this.pl.Controls.Add(this.label26);
            this.pl.Controls.Add(this.label27);
            this.pl.Controls.Add(this.label28);
            this.pl.Controls.Add(this.label30);
            this.pl.Controls.Add(this.label31);
            this.pl.Location = new System.Drawing.Point(1, 2);
            this.pl.Name = "pl";
            this.pl.Size = new System.Drawing.Size(950, 518);
            this.pl.TabIndex = 2;
            this.pl.Tag = "录入";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbOtherFamily);
            this.panel1.Controls.Add(this.rbThisFamily);
            this.panel1.Location = new System.Drawing.Point(329, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(172, 35);
            this.panel1.TabIndex = 295;
            // 
            // rbOtherFamily
            // 
            this.rbOtherFamily.AutoSize = true;
            this.rbOtherFamily.Location = new System.Drawing.Point(93, 8);
            this.rbOtherFamily.Name = "rbOtherFamily";
            this.rbOtherFamily.Size = new System.Drawing.Size(71, 16);
            this.rbOtherFamily.TabIndex = 1;
            this.rbOtherFamily.Tag = "女";
            this.rbOtherFamily.Text = "外来成员";
            this.rbOtherFamily.UseVisualStyleBackColor = true;
            this.rbOtherFamily.CheckedChanged += new System.EventHandler(this.rbThisFamily_CheckedChanged);
            // 
            // rbThisFamily
            // 
            this.rbThisFamily.AutoSize = true;
            this.rbThisFamily.Checked = true;
            this.rbThisFamily.Location = new System.Drawing.Point(3, 8);
            this.rbThisFamily.Name = "rbThisFamily";
            this.rbThisFamily.Size = new System.Drawing.Size(83, 16);
            this.rbThisFamily.TabIndex = 0;
            this.rbThisFamily.TabStop = true;
            this.rbThisFamily.Tag = "男";
            this.rbThisFamily.Text = "本家族成员";
            this.rbThisFamily.UseVisualStyleBackColor = true;
            this.rbThisFamily.CheckedChanged += new System.EventHandler(this.rbThisFamily_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(278, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 294;
            this.label1.Text = "血脉：";
            // 
            // tbRemarks
            // 
            this.tbRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbRemarks.Location = new System.Drawing.Point(570, 393);
            this.tbRemarks.Multiline = true;
            this.tbRemarks.Name = "tbRemarks";
            this.tbRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbRemarks.Size = new System.Drawing.Size(276, 80);
            this.tbRemarks.TabIndex = 33;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(568, 378);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(41, 12);
            this.label39.TabIndex = 53;
            this.label39.Text = "备注：";
            // 
            // tbIntro
            // 
            this.tbIntro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbIntro.Location = new System.Drawing.Point(570, 52);
            this.tbIntro.Multiline = true;
            this.tbIntro.Name = "tbIntro";
            this.tbIntro.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbIntro.Size = new System.Drawing.Size(276, 321);
            this.tbIntro.TabIndex = 32;
            // 
            // pl录入信息
            // 
            this.pl录入信息.Controls.Add(this.cbBeiFen);
            this.pl录入信息.Controls.Add(this.ckb自动填出生地);
            this.pl录入信息.Controls.Add(this.cbBirthLocation);
            this.pl录入信息.Controls.Add(this.label40);
            this.pl录入信息.Controls.Add(this.cbJob);
            this.pl录入信息.Controls.Add(this.label37);
            this.pl录入信息.Controls.Add(this.cbEdu);
            this.pl录入信息.Controls.Add(this.label22);
            this.pl录入信息.Controls.Add(this.cbHome);
            this.pl录入信息.Controls.Add(this.ckb自动填辈份);
            this.pl录入信息.Controls.Add(this.label42);
            this.pl录入信息.Controls.Add(this.label29);
            this.pl录入信息.Location = new System.Drawing.Point(255, 272);
            this.pl录入信息.Name = "pl录入信息";
            this.pl录入信息.Size = new System.Drawing.Size(320, 158);
            this.pl录入信息.TabIndex = 289;
            // 
            // cbBeiFen
            // 
            this.cbBeiFen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBeiFen.FormattingEnabled = true;
            this.cbBeiFen.Location = new System.Drawing.Point(73, 6);
            this.cbBeiFen.Name = "cbBeiFen";
            this.cbBeiFen.Size = new System.Drawing.Size(55, 20);
            this.cbBeiFen.TabIndex = 58;
            // 
            // ckb自动填出生地
            // 
            this.ckb自动填出生地.AutoSize = true;
            this.ckb自动填出生地.Checked = true;
            this.ckb自动填出生地.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb自动填出生地.Location = new System.Drawing.Point(159, 95);
            this.ckb自动填出生地.Name = "ckb自动填出生地";
            this.ckb自动填出生地.Size = new System.Drawing.Size(120, 16);
            this.ckb自动填出生地.TabIndex = 57;
            this.ckb自动填出生地.Text = "出生地与住址相同";
            this.ckb自动填出生地.UseVisualStyleBackColor = true;
            // 
            // cbBirthLocation
            // 
            this.cbBirthLocation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBirthLocation.FormattingEnabled = true;
            this.cbBirthLocation.Location = new System.Drawing.Point(72, 71);
            this.cbBirthLocation.Name = "cbBirthLocation";
            this.cbBirthLocation.Size = new System.Drawing.Size(200, 20);
            this.cbBirthLocation.TabIndex = 29;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(12, 74);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(53, 12);
            this.label40.TabIndex = 55;
            this.label40.Text = "出生地：";
            // 
            // cbJob
            // 
            this.cbJob.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbJob.FormattingEnabled = true;
            this.cbJob.Location = new System.Drawing.Point(72, 134);
            this.cbJob.Name = "cbJob";
            this.cbJob.Size = new System.Drawing.Size(200, 20);
            this.cbJob.TabIndex = 31;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(25, 137);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(41, 12);
            this.label37.TabIndex = 51;
            this.label37.Text = "职业：";
            // 
            // cbEdu
            // 
            this.cbEdu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbEdu.FormattingEnabled = true;
            this.cbEdu.Items.AddRange(new object[] {
            "未知",
            "初中及以下",
            "中专",
            "高中",
            "大专",
            "本科",
            "硕士",
            "博士"});
            this.cbEdu.Location = new System.Drawing.Point(72, 102);
            this.cbEdu.Name = "cbEdu";
            this.cbEdu.Size = new System.Drawing.Size(81, 20);
            this.cbEdu.TabIndex = 30;
            this.cbEdu.Text = "未知";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(1, 107);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 12);
            this.label22.TabIndex = 49;
            this.label22.Text = "文化水平：";
            // 
            // cbHome
            // 
            this.cbHome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbHome.FormattingEnabled = true;
            this.cbHome.Location = new System.Drawing.Point(73, 37);
            this.cbHome.Name = "cbHome";
            this.cbHome.Size = new System.Drawing.Size(199, 20);
            this.cbHome.TabIndex = 28;
            this.cbHome.TextChanged += new System.EventHandler(this.cb住址选择框_TextChanged);
            // 
            // ckb自动填辈份
            // 
            this.ckb自动填辈份.AutoSize = true;
            this.ckb自动填辈份.Checked = true;
            this.ckb自动填辈份.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb自动填辈份.Location = new System.Drawing.Point(161, 8);
            this.ckb自动填辈份.Name = "ckb自动填辈份";
            this.ckb自动填辈份.Size = new System.Drawing.Size(72, 16);
            this.ckb自动填辈份.TabIndex = 39;
            this.ckb自动填辈份.Text = "自动填写";
            this.ckb自动填辈份.UseVisualStyleBackColor = true;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(25, 8);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(41, 12);
            this.label42.TabIndex = 37;
            this.label42.Text = "辈分：";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(13, 40);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(41, 12);
            this.label29.TabIndex = 17;
            this.label29.Text = "住址：";
            // 
            // getDate2
            // 
            this.getDate2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.getDate2.Location = new System.Drawing.Point(325, 214);
            this.getDate2.Name = "getDate2";
            this.getDate2.showSX = false;
            this.getDate2.Size = new System.Drawing.Size(241, 55);
            this.getDate2.TabIndex = 293;
            // 
            // getDate1
            // 
            this.getDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.getDate1.Location = new System.Drawing.Point(325, 127);
            this.getDate1.Name = "getDate1";
            this.getDate1.showSX = true;
            this.getDate1.Size = new System.Drawing.Size(241, 55);
            this.getDate1.TabIndex = 292;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.rdbDied);
            this.panel12.Controls.Add(this.rdbLive);
            this.panel12.Location = new System.Drawing.Point(324, 184);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(172, 25);
            this.panel12.TabIndex = 291;
            // 
            // rdbDied
            // 
            this.rdbDied.AutoSize = true;
            this.rdbDied.Location = new System.Drawing.Point(67, 5);
            this.rdbDied.Name = "rdbDied";
            this.rdbDied.Size = new System.Drawing.Size(47, 16);
            this.rdbDied.TabIndex = 1;
            this.rdbDied.Text = "已故";
            this.rdbDied.UseVisualStyleBackColor = true;
            // 
            // rdbLive
            // 
            this.rdbLive.AutoSize = true;
            this.rdbLive.Checked = true;
            this.rdbLive.Location = new System.Drawing.Point(3, 5);
            this.rdbLive.Name = "rdbLive";
            this.rdbLive.Size = new System.Drawing.Size(47, 16);
            this.rdbLive.TabIndex = 0;
            this.rdbLive.TabStop = true;
            this.rdbLive.Text = "健在";
            this.rdbLive.UseVisualStyleBackColor = true;
            this.rdbLive.CheckedChanged += new System.EventHandler(this.rdbLive_CheckedChanged);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(254, 191);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(65, 12);
            this.label61.TabIndex = 290;
            this.label61.Text = "是否健在：";
            // 
            // picPhotoShow
            // 
            this.picPhotoShow.BackgroundImage = global::velnevo.Properties.Resources.woman;
            this.picPhotoShow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picPhotoShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPhotoShow.Location = new System.Drawing.Point(40, 46);
            this.picPhotoShow.Name = "picPhotoShow";
            this.picPhotoShow.Size = new System.Drawing.Size(212, 236);
            this.picPhotoShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPhotoShow.TabIndex = 14;
            this.picPhotoShow.TabStop = false;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.label46.Location = new System.Drawing.Point(434, 481);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(83, 12);
            this.label46.TabIndex = 58;
            this.label46.Text = "[快捷键Enter]";
            // 
            // lblShowUse
            // 
            this.lblShowUse.AutoSize = true;
            this.lblShowUse.Font = new System.Drawing.Font("宋体", 13F);
            this.lblShowUse.ForeColor = System.Drawing.Color.Maroon;
            this.lblShowUse.Location = new System.Drawing.Point(103, 7);
            this.lblShowUse.Name = "lblShowUse";
            this.lblShowUse.Size = new System.Drawing.Size(0, 18);
            this.lblShowUse.TabIndex = 48;
            // 
            // btn清除照片
            // 
            this.btn清除照片.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn清除照片.Location = new System.Drawing.Point(162, 288);
            this.btn清除照片.Name = "btn清除照片";
            this.btn清除照片.Size = new System.Drawing.Size(59, 26);
            this.btn清除照片.TabIndex = 45;
            this.btn清除照片.Text = "清 除";
            this.btn清除照片.UseVisualStyleBackColor = true;
            this.btn清除照片.Click += new System.EventHandler(this.btn清除照片_Click);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Gray;
            this.label32.Location = new System.Drawing.Point(104, 31);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(77, 12);
            this.label32.TabIndex = 36;
            this.label32.Text = "尺寸不要太大";
            // 
            // btnClear
            // 
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Location = new System.Drawing.Point(270, 446);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(103, 35);
            this.btnClear.TabIndex = 33;
            this.btnClear.Text = "清 空";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSavePerson
            // 
            this.btnSavePerson.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSavePerson.Location = new System.Drawing.Point(425, 446);
            this.btnSavePerson.Name = "btnSavePerson";
            this.btnSavePerson.Size = new System.Drawing.Size(103, 35);
            this.btnSavePerson.TabIndex = 34;
            this.btnSavePerson.Text = "加入家谱";
            this.btnSavePerson.UseVisualStyleBackColor = true;
            this.btnSavePerson.Click += new System.EventHandler(this.btnSavePerson_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.rbSexUnknow);
            this.panel6.Controls.Add(this.rbSexWoman);
            this.panel6.Controls.Add(this.rbSexMan);
            this.panel6.Location = new System.Drawing.Point(328, 86);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(172, 35);
            this.panel6.TabIndex = 30;
            // 
            // rbSexUnknow
            // 
            this.rbSexUnknow.AutoSize = true;
            this.rbSexUnknow.Checked = true;
            this.rbSexUnknow.Location = new System.Drawing.Point(120, 8);
            this.rbSexUnknow.Name = "rbSexUnknow";
            this.rbSexUnknow.Size = new System.Drawing.Size(47, 16);
            this.rbSexUnknow.TabIndex = 2;
            this.rbSexUnknow.TabStop = true;
            this.rbSexUnknow.Tag = "未知";
            this.rbSexUnknow.Text = "未知";
            this.rbSexUnknow.UseVisualStyleBackColor = true;
            this.rbSexUnknow.CheckedChanged += new System.EventHandler(this.rbSexMan_CheckedChanged);
            // 
            // rbSexWoman
            // 
            this.rbSexWoman.AutoSize = true;
            this.rbSexWoman.Location = new System.Drawing.Point(67, 8);
            this.rbSexWoman.Name = "rbSexWoman";
            this.rbSexWoman.Size = new System.Drawing.Size(47, 16);
            this.rbSexWoman.TabIndex = 1;
            this.rbSexWoman.Tag = "女";
            this.rbSexWoman.Text = "女  ";
            this.rbSexWoman.UseVisualStyleBackColor = true;
            this.rbSexWoman.CheckedChanged += new System.EventHandler(this.rbSexMan_CheckedChanged);
            // 
            // rbSexMan
            // 
            this.rbSexMan.AutoSize = true;
            this.rbSexMan.Location = new System.Drawing.Point(3, 8);
            this.rbSexMan.Name = "rbSexMan";
            this.rbSexMan.Size = new System.Drawing.Size(53, 16);
            this.rbSexMan.TabIndex = 0;
            this.rbSexMan.Tag = "男";
            this.rbSexMan.Text = "男   ";
            this.rbSexMan.UseVisualStyleBackColor = true;
            this.rbSexMan.CheckedChanged += new System.EventHandler(this.rbSexMan_CheckedChanged);
            // 
            // tbName
            // 
            this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbName.Location = new System.Drawing.Point(330, 61);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(100, 21);
            this.tbName.TabIndex = 25;
            this.tbName.TextChanged += new System.EventHandler(this.tb名字_TextChanged);
            // 
            // button2
            // 
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(43, 347);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(124, 26);
            this.button2.TabIndex = 24;
            this.button2.Text = "裁 剪设置个照片选择";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            // 
            // btn选择照片
            // 
            this.btn选择照片.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn选择照片.Location = new System.Drawing.Point(63, 288);
            this.btn选择照片.Name = "btn选择照片";
            this.btn选择照片.Size = new System.Drawing.Size(68, 27);
            this.btn选择照片.TabIndex = 23;
            this.btn选择照片.Text = "选 择";
            this.btn选择照片.UseVisualStyleBackColor = true;
            this.btn选择照片.Click += new System.EventHandler(this.btn选择照片_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(568, 37);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 12);
            this.label24.TabIndex = 22;
            this.label24.Text = "生平简介：";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(41, 31);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(41, 12);
            this.label25.TabIndex = 21;
            this.label25.Text = "照片：";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("宋体", 13F);
            this.label26.Location = new System.Drawing.Point(4, 7);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(98, 18);
            this.label26.TabIndex = 20;
            this.label26.Text = "成员录入：";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(255, 225);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(65, 12);
            this.label27.TabIndex = 19;
            this.label27.Text = "逝世日期：";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(253, 131);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(65, 12);
            this.label28.TabIndex = 18;
            this.label28.Text = "出生日期：";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(277, 96);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(41, 12);
            this.label30.TabIndex = 16;
            this.label30.Text = "性别：";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(277, 64);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(41, 12);
            this.label31.TabIndex = 15;
            this.label31.Text = "姓名：";
            // 
            // writeInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(963, 532);
            this.Controls.Add(this.pl);
            this.Name = "writeInfo";
            this.Text = "writeInfo";
            this.pl.ResumeLayout(false);
            this.pl.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pl录入信息.ResumeLayout(false);
            this.pl录入信息.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPhotoShow)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.RadioButton rdbDied;
        private System.Windows.Forms.RadioButton rdbLive;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Panel pl录入信息;
        private System.Windows.Forms.CheckBox ckb自动填出生地;
        private System.Windows.Forms.ComboBox cbBirthLocation;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ComboBox cbJob;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox cbEdu;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cbHome;
        private System.Windows.Forms.CheckBox ckb自动填辈份;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.PictureBox picPhotoShow;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox tbRemarks;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Button btn清除照片;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSavePerson;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton rbSexUnknow;
        private System.Windows.Forms.RadioButton rbSexWoman;
        private System.Windows.Forms.RadioButton rbSexMan;
        private System.Windows.Forms.TextBox tbIntro;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btn选择照片;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        internal System.Windows.Forms.Panel pl;
        private velnevo.controls.getDate getDate2;
        private velnevo.controls.getDate getDate1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbOtherFamily;
        private System.Windows.Forms.RadioButton rbThisFamily;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbBeiFen;
        internal System.Windows.Forms.Label lblShowUse;
    }
}
