/*
 * Collects one person's details (name, lineage, sex, birth and death dates, alive status,
 * generation character, addresses, education, job, texts and a photo) and writes them into the
 * current family held by myFam. Saving has two modes, chosen by the save button's text: add mode
 * creates a person with a new Guid, and edit mode, set by showEditInfo, rewrites
 * infos.nowEditPerson in place. After a save, the person may be handed to the connection form
 * according to infos.editPersonUseTo, and the form is then reset through btnClear_Click. Several
 * handlers also react to changes made in code, so the order in which showEditInfo assigns fields
 * matters.
 */
using family;
using mainWinForm;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using velnevo.Properties;
using velnevo.controls;

namespace velnevo.mainForms
{
    public partial class writeInfo : Form
    {
        public writeInfo()
        {
            InitializeComponent();
            // Living is checked by default. Under panel12 (y=211 at scale 1) the panel lies over the death-date picker.
            // Under the picker (y=272), which is used when the person is dead, the picker shows.
            this.pl录入信息.Location = new System.Drawing.Point(256, this.panel12.Bottom + 2);
        }
        /// <summary>
        /// 性别选择
        /// </summary>
        private string selectedSex = "未知";//选择的性别

        /// <summary>
        /// 输入人物基本信息
        /// </summary>

        #region 输入人物基本信息

        //性别(男女点击事件)
        private void rbSexMan_CheckedChanged(object sender, EventArgs e)
        {
            // Trim drops the trailing spaces in the male and female button texts so the value
            // compares equal to the plain character; the handler runs for every button whose state
            // changes, unchecked ones included.
            this.selectedSex = (sender as RadioButton).Text.Trim();
            // The sex placeholder is only a background image and is hidden once a real photo is
            // shown; any value other than male, unknown included, gets the female placeholder.
            if (this.picPhotoShow.Image == null)
            {
                if (this.selectedSex == "男")
                {
                    this.picPhotoShow.BackgroundImage = Resources.man;
                }
                else
                {
                    this.picPhotoShow.BackgroundImage = Resources.woman;
                }
            }
            else
            {
                this.picPhotoShow.BackgroundImage = null;
            }
        }
        #endregion

        /// <summary>
        /// 输入人物其它信息
        /// </summary>
        #region 输入人物其它信息

        //是否健在(健在选择事件)
        private void rdbLive_CheckedChanged(object sender, EventArgs e)
        {
            // Only rdbLive has this handler, but both buttons share panel12, so its state flips on
            // either click. When alive, the details panel sits just under panel12 over the
            // death-date picker; when dead, it sits 3 pixels below that picker so the picker can
            // be reached.
            if (this.rdbLive.Checked)
            {
                this.pl录入信息.Location = new System.Drawing.Point(this.pl录入信息.Location.X, this.panel12.Bottom + 2);
            }
            else
            {
                this.pl录入信息.Location = new System.Drawing.Point(this.pl录入信息.Location.X, this.getDate2.Bottom + 3);
            }
        }

        #endregion

        /// <summary>
        /// 清空
        /// </summary>

        #region 清空

        internal void btnClear_Click(object sender, EventArgs e)
        {
            // Without a current family there is no surname to prefill, so nothing is reset.
            if (null == myFam.nowFamily)
            {
                return;
            }
            // The name box is prefilled with the family surname; this assignment also fires the
            // generation auto-fill handler.
            this.tbName.Text = myFam.nowFamily.familyName;
            this.rdbLive.Checked = true;
            this.rbThisFamily.Checked = true;
            // cbEdu is cleared to empty rather than back to its designer default text.
            this.tbIntro.Text = this.cbBeiFen.Text = this.cbBirthLocation.Text = this.cbJob.Text = this.cbHome.Text = this.cbEdu.Text = this.tbRemarks.Text = "";
            this.picPhotoShow.Image = null;
            this.btnSavePerson.Text = "加入家谱";
            this.lblShowUse.Text = "";
            this.picPhotoShow.Image = null;
            // The sex buttons are not reset, so the placeholder follows the last chosen sex.
            if (this.selectedSex == "男")
            {
                this.picPhotoShow.BackgroundImage = Resources.man;
            }
            else
            {
                this.picPhotoShow.BackgroundImage = Resources.woman;
            }
            this.getDate1.clear();
            this.getDate2.clear();
            // Clearing these ends any edit or connection task; together with the button text set
            // above, this returns the form to add mode.
            infos.nowEditPerson = null;
            infos.editPersonUseTo = "";
            this.lblShowUse.Text = "";
            this.tbName.Focus();
        }
        #endregion

        private void cb住址选择框_TextChanged(object sender, EventArgs e)
        {
            // While the checkbox is on, every change to the home address overwrites the
            // birthplace, including changes made in code.
            if (this.ckb自动填出生地.Checked == true)
            {
                this.cbBirthLocation.Text = this.cbHome.Text;
            }
        }

        private void rbThisFamily_CheckedChanged(object sender, EventArgs e)
        {
            if (null == myFam.nowFamily)
            {
                return;
            }
            // Choosing this family fills an empty name with the surname; choosing an outside
            // member removes the surname only when the name is exactly the surname, so a typed
            // full name survives either switch.
            if (sender as RadioButton == this.rbThisFamily && this.tbName.Text == "")
            {
                this.tbName.Text = myFam.nowFamily.familyName;
            }
            else if (sender as RadioButton == this.rbOtherFamily && this.tbName.Text == myFam.nowFamily.familyName)
            {
                this.tbName.Text = "";
            }
        }

        private void tb名字_TextChanged(object sender, EventArgs e)
        {
            // The generation character is taken as the one right after the surname: with a surname
            // of length 1 and a three-character name, ToCharArray(1, 1) yields the second
            // character. A name no longer than the surname leaves cbBeiFen unchanged.
            if (this.tbName.Text.Length > myFam.nowFamily.familyName.Length && this.ckb自动填辈份.Checked == true)
            {
                char[] cc = this.tbName.Text.ToCharArray(myFam.nowFamily.familyName.Length, 1);
                this.cbBeiFen.Text = cc[0].ToString();
            }
        }

        private void btnSavePerson_Click(object sender, EventArgs e)
        {
            myFam.familyChange = true;
            person p = new person();
            // The button text is the mode switch: showEditInfo sets the edit text, and
            // btnClear_Click restores the add text.
            if (this.btnSavePerson.Text == "加入家谱")//新成员
            {
                p.guid = Guid.NewGuid();
                enterPersonMessage(p);
                if (p.familyBlood)
                {
                    myFam.nowFamily.familyMembers.Add(p);
                }
                else
                {
                    myFam.nowFamily.otherMembers.Add(p);
                }
                // Only new people go into ht_member, keyed by their new Guid; an edited person
                // keeps its entry because the same object is changed.
                myFam.ht_member.Add(p.guid, p);
            }
            else if (this.btnSavePerson.Text == "保存修改")//修改成员
            {
                p = infos.nowEditPerson;
                // The person is removed from the list its old lineage flag points to before the
                // form is read, then added to the list for the new flag. A lineage change
                // therefore moves it between familyMembers and otherMembers, and it always ends up
                // at the end of its list.
                if (infos.nowEditPerson.familyBlood)
                {
                    myFam.nowFamily.familyMembers.Remove(infos.nowEditPerson);
                }
                else
                {
                    myFam.nowFamily.otherMembers.Remove(infos.nowEditPerson);
                }
                enterPersonMessage(infos.nowEditPerson);
                if (infos.nowEditPerson.familyBlood)
                {
                    myFam.nowFamily.familyMembers.Add(infos.nowEditPerson);
                }
                else
                {
                    myFam.nowFamily.otherMembers.Add(infos.nowEditPerson);
                }
                infos.showPerson(infos.nowEditPerson);
            }
            //记住下拉框中的内容
            rememberContent(this.cbBirthLocation);
            rememberContent(this.cbJob);
            rememberContent(this.cbHome);
            // cbEdu is left out, so its list keeps only the designer entries.
            rememberContent(this.cbBeiFen);
            // editPersonUseTo names the relation slot on the connection form that this person was
            // entered for. Father and mother fill a single slot, while partner, siblings and
            // children add a new entry to their panel.
            switch (infos.editPersonUseTo)
            {
                case "父亲":
                    infos.FrmConnection.psi_Father.setPerson(p);
                    break;
                case "母亲":
                    infos.FrmConnection.psi_Mother.setPerson(p);
                    break;
                case "配偶":
                    infos.FrmConnection.newShotInfo(p, infos.FrmConnection.flp_Partner);
                    break;
                case "兄弟姐妹":
                    infos.FrmConnection.newShotInfo(p, infos.FrmConnection.flp_Brohter);
                    infos.FrmConnection.meInBrotherPanel();
                    break;
                case "儿女":
                    infos.FrmConnection.newShotInfo(p, infos.FrmConnection.flp_Children);
                    break;
            }
            // Any pending relation task sends the user back to the connection-setting page.
            if (infos.editPersonUseTo != "")
            {
                mainWin.uiMainMenu_click(mainWin.uiMainMenu_ConnectionSet);
            }
            infos.editPersonUseTo = "";
            infos.nowConPersonName = "";
            // Resetting through btnClear_Click also clears nowEditPerson, so the next save runs in
            // add mode.
            btnClear_Click(null, null);
            infos.showFamilyInfo();
            infos.frushList();
        }

        /// <summary>
        /// 信息录入
        /// </summary>
        /// <param name="p"></param>
        #region
        private void enterPersonMessage(person p)
        {
            // Every field is read from the form, so the edit path overwrites all stored values;
            // the death date is stored even when the person is marked alive.
            p.familyBlood = this.rbThisFamily.Checked;
            p.name = this.tbName.Text;
            // If no sex button is checked, p.sex keeps its previous value.
            if (this.rbSexMan.Checked)
            {
                p.sex = (int)set.sex.男;
            }
            else if (this.rbSexWoman.Checked)
            {
                p.sex = (int)set.sex.女;
            }
            else if (this.rbSexUnknow.Checked)
            {
                p.sex = (int)set.sex.未知;
            }
            p.birthDay = this.getDate1.Date;
            p.live = this.rdbLive.Checked;
            p.dieDay = this.getDate2.Date;
            p.beiFen = this.cbBeiFen.Text;
            p.home = cbHome.Text;
            p.birthLocation = this.cbBirthLocation.Text;
            p.education = this.cbEdu.Text;
            p.job = this.cbJob.Text;
            p.introduce = this.tbIntro.Text;
            p.remarks = this.tbRemarks.Text;
            // Each save with a new photo shown appends a new photo entry and never replaces
            // existing ones; the person's own first photo, shown for an edit, is not added again.
            // The Bitmap is a copy taken from the picture box.
            if (this.picPhotoShow.Image != null && this.picPhotoShow.Image != myFam.getFirstPhoto(p))
            {
                photo ph = new photo();
                ph.bmp = new Bitmap(this.picPhotoShow.Image);
                p.photos.Add(ph);
            }
        }

        private void rememberContent(ComboBox cb)
        {
            // The current text is added to the list unless an item's string already equals it
            // exactly (ordinal comparison), so repeated saves add no duplicates; an empty text is
            // added once as well.
            bool rememFlag = true;
            foreach (object obj in cb.Items)
            {
                if (obj.ToString() == cb.Text)
                {
                    rememFlag = false;
                    break;
                }
            }
            if (rememFlag == true)
            {
                cb.Items.Add(cb.Text);
            }
        }
        #endregion

        /// <summary>
        /// 编辑信息
        /// </summary>
        /// <param name="p"></param>
        #region
        internal void showEditInfo(person p)
        {
            // nowEditPerson is set and the button switched to edit mode first, since
            // btnSavePerson_Click relies on both.
            infos.nowEditPerson = p;

            this.btnSavePerson.Text = "保存修改";
            this.tbName.Text = p.name;

            if (p.familyBlood)
            {
                this.rbThisFamily.Checked = true;
            }
            else
            {
                // Checking the outside button fires rbThisFamily_CheckedChanged, which can blank a
                // name equal to the surname, so the name is written again.
                this.rbOtherFamily.Checked = true;
                this.tbName.Text = p.name;
            }

            // Setting a sex button fires rbSexMan_CheckedChanged against the previously shown
            // photo; the placeholder is settled again below once this person's photo is loaded.
            if (p.sex == (int)set.sex.男)
            {
                this.rbSexMan.Checked = true;
            }
            else if (p.sex == (int)set.sex.女)
            {
                this.rbSexWoman.Checked = true;
            }
            else
            {
                this.rbSexUnknow.Checked = true;
            }
            this.getDate1.setDate(p.birthDay);
            this.getDate2.setDate(p.dieDay);
            // When the value changes, this assignment moves the details panel through
            // rdbLive_CheckedChanged.
            this.rdbLive.Checked = p.live;
            // This is written after the name, because setting the name may auto-fill cbBeiFen from
            // the name's characters.
            this.cbBeiFen.Text = p.beiFen;
            this.tbIntro.Text = p.introduce;
            // The picture box keeps the object returned here, which is what enterPersonMessage
            // compares against.
            this.picPhotoShow.Image = myFam.getFirstPhoto(p);
            if (this.picPhotoShow.Image == null)
            {
                if (p.sex == (int)set.sex.男)
                {
                    this.picPhotoShow.BackgroundImage = Resources.man;
                }
                else
                {
                    this.picPhotoShow.BackgroundImage = Resources.woman;
                }
            }
            else
            {
                this.picPhotoShow.BackgroundImage = null;
            }
            this.cbHome.Text = p.home;
            // The birthplace is set after the home address, because setting cbHome may copy the
            // address into it.
            this.cbBirthLocation.Text = p.birthLocation;
            this.cbEdu.Text = p.education;
            this.cbJob.Text = p.job;
            this.tbRemarks.Text = p.remarks;
        }
        #endregion

        private void btn选择照片_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog fd = new OpenFileDialog())
            {
                // Cancelling the dialog leaves the current photo in place.
                if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // A copy, so that the file is not kept open.
                    using (Bitmap file = new Bitmap(fd.FileName)) this.picPhotoShow.Image = new Bitmap(file);
                    // The placeholder background is removed so it does not show around the zoomed
                    // photo.
                    this.picPhotoShow.BackgroundImage = null;
                }
            }
        }

        private void btn清除照片_Click(object sender, EventArgs e)
        {
            this.picPhotoShow.Image = null;
            // Only the male button picks the male placeholder; female and unknown both get the
            // female one.
            if (this.rbSexMan.Checked)
            {
                this.picPhotoShow.BackgroundImage = Resources.man;
            }
            else
            {
                this.picPhotoShow.BackgroundImage = Resources.woman;
            }
        }
    }
}
