/*
 * Hosts a panel taken from a separately created workspace form inside plShow, swapping it in
 * through btnMyStore_Click, which the constructor also calls so the panel shows at startup. The
 * other handlers either show a message box or only change the breadcrumb text in lblShowMap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace velnevo.mainForms
{
    public partial class cloud : Form
    {
        public cloud()
        {
            InitializeComponent();
            // The handler reads neither argument, so nulls are passed.
            btnMyStore_Click(null, null);
        }
        /// <summary>
        /// Created once per cloud instance, so repeated clicks re-host the same panel instead of
        /// building a new form.
        /// </summary>
        internal cloudForms.cloudFrm_store_workSpace FrmWorkSpace = new cloudForms.cloudFrm_store_workSpace();
        internal void btnMyStore_Click(object sender, EventArgs e)
        {
            lblShowMap.Text = "家谱库→我的仓库";

            // Clearing first leaves the workspace panel as plShow's only child, pinned to its
            // top-left corner.
            plShow.Controls.Clear();
            FrmWorkSpace.panel1.Location = new System.Drawing.Point(0, 0);
            plShow.Controls.Add(FrmWorkSpace.panel1);
        }
        private void btnWebFamily_Click(object sender, EventArgs e)
        {
            MessageBox.Show("网络正在建设中,请先在本机上编辑，对你造成的不便表示歉意...");
        }
        private void btnWebFamilyStore_Click(object sender, EventArgs e)
        {
            MessageBox.Show("网络正在建设中,请先在本机上编辑，对你造成的不便表示歉意...");
        }
        private void btnGenerationDiscuss_Click(object sender, EventArgs e)
        {
            lblShowMap.Text = "云家谱网→辈分讨论会";
        }
        private void btnSerchName_Click(object sender, EventArgs e)
        {
            lblShowMap.Text = "云家谱网→姓名查询";
        }
        private void btnUerInfoShow_Click(object sender, EventArgs e)
        {
            lblShowMap.Text = "个人信息→查看个人信息";

        }
        private void btnUserInfoChange_Click(object sender, EventArgs e)
        {
            lblShowMap.Text = "个人信息→修改个人信息";

        }
    }
}
