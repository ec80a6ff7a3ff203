/*
 * The member page. frushList rebuilds a tree of lineages, from myFam.getFirstMen down through
 * myFam.getChildren, and a flat list of every member. Picks in either control go through select,
 * which sets infos.selectedPerson and the 选中 label. Dragging a selected person out of either
 * control with the left button shows infos.FrmConMovPerson, and releasing the button hides it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using family;

namespace velnevo.mainForms
{
    /// <summary>
    /// 成员列表：家族世系树与全部成员；选中设定infos.selectedPerson，左键拖动用于关系设置
    /// </summary>
    public class list : Form
    {
        internal Panel pl = new Panel();
        internal Label lblSelectedMan = new Label();
        internal TreeView treeView1 = new TreeView();
        internal ListView listView1 = new ListView();

        public list()
        {
            pl.Size = new Size(200, 518);
            lblSelectedMan.SetBounds(2, 2, 196, 20);
            lblSelectedMan.ForeColor = Color.Navy;
            treeView1.SetBounds(2, 24, 196, 240);
            listView1.SetBounds(2, 268, 196, 248);
            listView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            listView1.View = View.List;
            listView1.MultiSelect = false;
            listView1.HideSelection = false;
            // The list borrows the context menu of infos.FrmTreeMap rather than owning one.
            listView1.ContextMenuStrip = infos.FrmTreeMap.contextMenuStrip1;
            treeView1.HideSelection = false;
            treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect);
            treeView1.NodeMouseClick += new TreeNodeMouseClickEventHandler(treeView1_NodeMouseClick);
            listView1.SelectedIndexChanged += new EventHandler(listView1_SelectedIndexChanged);
            // Both controls share one move handler and one up handler, so a drag works from either
            // control.
            treeView1.MouseMove += new MouseEventHandler(list_MouseMove);
            listView1.MouseMove += new MouseEventHandler(list_MouseMove);
            treeView1.MouseUp += new MouseEventHandler(list_MouseUp);
            listView1.MouseUp += new MouseEventHandler(list_MouseUp);
            pl.Controls.AddRange(new Control[] { lblSelectedMan, treeView1, listView1 });
            this.Controls.Add(pl);
        }

        public void frushList()
        {
            // Mono's Nodes.Clear selects the next node when the chosen one is removed
            treeView1.SelectedNode = null;
            treeView1.Nodes.Clear();
            listView1.Items.Clear();
            // With no family open, both controls stay empty.
            if (myFam.nowFamily == null) return;
            foreach (person p in myFam.getFirstMen())
            {
                treeView1.Nodes.Add(newNode(p));
            }
            treeView1.ExpandAll();
            foreach (person p in myFam.nowFamily.getAllMembers())
            {
                ListViewItem item = new ListViewItem(p.name);
                item.Tag = p;
                listView1.Items.Add(item);
            }
        }

        /// <summary>
        /// Builds the node and, recursively, one child node for each person getChildren returns, so
        /// the tree's depth matches the generations.
        /// </summary>
        private TreeNode newNode(person p)
        {
            TreeNode t = new TreeNode(p.name);
            t.Tag = p;
            foreach (person child in myFam.getChildren(p, true))
            {
                t.Nodes.Add(newNode(child));
            }
            return t;
        }

        private void select(person p)
        {
            // A null person clears infos.selectedPerson and empties the label.
            infos.selectedPerson = p;
            lblSelectedMan.Text = p == null ? "" : "选中：" + p.name;
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A node whose Tag isn't a person gives null and clears the choice.
            select(e.Node.Tag as person);
        }

        /// <summary>
        /// 点击仍选中的节点时AfterSelect不发生，点击也选定
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            select(e.Node.Tag as person);
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Deselecting also raises this event with no items; that case is skipped, so the last
            // choice stays.
            if (listView1.SelectedItems.Count > 0)
            {
                select(listView1.SelectedItems[0].Tag as person);
            }
        }

        /// <summary>
        /// 左键把选中的成员拖出列表时，开始关系设置的拖动
        /// </summary>
        private void list_MouseMove(object sender, MouseEventArgs e)
        {
            // Mouse capture keeps sending moves to the pressed control after the pointer leaves
            // it, so a point outside its ClientRectangle means a drag out. showing is checked so
            // the form is shown only once per drag.
            if (e.Button == MouseButtons.Left && infos.selectedPerson != null && !infos.FrmConMovPerson.showing
                && !(sender as Control).ClientRectangle.Contains(e.Location))
            {
                infos.showMovePerson(infos.selectedPerson);
            }
        }

        private void list_MouseUp(object sender, MouseEventArgs e)
        {
            // Capture also sends the release to the pressed control, wherever the pointer is.
            if (infos.FrmConMovPerson.showing)
            {
                infos.FrmConMovPerson.hideFrm();
            }
        }
    }
}
