/*
 * Builds a settings panel for the tree map, with outer and inner box sizes, the largest font size
 * and a 2×3 grid of colours, and fills it from infos.set.mapSet when it is created. Only panel1 is
 * filled in, and it is shown inside the smallForm assigned to smf. Each colour button keeps its
 * chosen colour in its BackColor. The default button refills the controls from a new mapSet
 * without saving. Applying builds a fresh mapSet from the controls, stores and saves it, redraws
 * the tree map and closes the host window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using velnevo.smallForms;

namespace velnevo.mainForms.map
{
    /// <summary>
    /// 系谱图设置：外框、内框大小，最大字号和六种颜色（infos.set.mapSet），保存在程序旁边
    /// </summary>
    public class setMap : Form
    {
        internal Panel panel1 = new Panel();
        public smallForm smf;
        internal NumericUpDown nudWaiW = new NumericUpDown();
        internal NumericUpDown nudWaiH = new NumericUpDown();
        internal NumericUpDown nudNeiW = new NumericUpDown();
        internal NumericUpDown nudNeiH = new NumericUpDown();
        internal NumericUpDown nudFont = new NumericUpDown();
        internal Button[,] btnColors = new Button[2, 3];
        internal Button btnDefault = new Button();
        internal Button btnOk = new Button();

        public setMap()
        {
            panel1.Size = new Size(330, 250);
            // The y offsets 10, 40 and 70 stack the number rows 30 pixels apart, which leaves room
            // for the colour grid that starts at y 105.
            addNumber("外框宽、高：", nudWaiW, nudWaiH, 10);
            addNumber("内框宽、高：", nudNeiW, nudNeiH, 40);
            // Passing null as the second box gives a row with a single box, because addNumber
            // skips null entries.
            addNumber("最大字号：", nudFont, null, 70);
            // grawFamTree.getFont：字号为 (内框高 - 4) × 3/4 / 行数，须大于0
            nudNeiH.Minimum = 5;
            // grawFamTree.setColor：第一行已故，第二行健在；列为男、女、未知
            string[] rows = { "已故", "健在" };
            string[] cols = { "男", "女", "未知" };
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    Button b = new Button();
                    // The button for row i and column j sits at x = 10 + j*105 and y = 105 + i*40,
                    // so row 1, column 2 lands at (220, 145), and each button is 100×32.
                    b.SetBounds(10 + j * 105, 105 + i * 40, 100, 32);
                    b.Text = rows[i] + cols[j];
                    b.FlatStyle = FlatStyle.Flat;
                    // All six buttons share one handler, which works on the sender, so no row or
                    // column index has to be passed.
                    b.Click += new EventHandler(btnColor_Click);
                    btnColors[i, j] = b;
                    panel1.Controls.Add(b);
                }
            }
            btnDefault.SetBounds(60, 200, 90, 30);
            btnDefault.Text = "默认设置";
            btnDefault.Click += new EventHandler(btnDefault_Click);
            btnOk.SetBounds(180, 200, 90, 30);
            btnOk.Text = "应用";
            btnOk.Click += new EventHandler(btnOk_Click);
            panel1.Controls.Add(btnDefault);
            panel1.Controls.Add(btnOk);
            // This must run after every control exists, because showSet writes to each box and
            // each colour button. A stored value outside a box's Minimum..Maximum makes setting
            // Value throw ArgumentOutOfRangeException.
            showSet(infos.set.mapSet);
        }

        /// <summary>
        /// Adds a label at x 10 and one or two number boxes on row y. Each box is limited to
        /// 1..1000.
        /// </summary>
        private void addNumber(string text, NumericUpDown n1, NumericUpDown n2, int y)
        {
            Label lbl = new Label();
            lbl.Text = text;
            lbl.SetBounds(10, y + 3, 90, 18);
            panel1.Controls.Add(lbl);
            foreach (NumericUpDown n in new NumericUpDown[] { n1, n2 })
            {
                if (n == null) continue;
                n.Minimum = 1;
                n.Maximum = 1000;
                // The first box goes at x 105 and the second at x 200.
                n.SetBounds(n == n1 ? 105 : 200, y, 80, 21);
                panel1.Controls.Add(n);
            }
        }

        /// <summary>
        /// Copies every field of ms into the controls. It is used both for the stored settings and
        /// for the defaults.
        /// </summary>
        private void showSet(mapSet ms)
        {
            nudWaiW.Value = ms.waiSize.Width;
            nudWaiH.Value = ms.waiSize.Height;
            nudNeiW.Value = ms.neiSize.Width;
            nudNeiH.Value = ms.neiSize.Height;
            nudFont.Value = ms.maxFont;
            for (int i = 0; i < 2; i++)
                for (int j = 0; j < 3; j++)
                    btnColors[i, j].BackColor = ms.colors[i, j];
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            // The dialog opens on the button's current colour, and on cancel the button keeps that
            // colour.
            cd.Color = (sender as Button).BackColor;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                (sender as Button).BackColor = cd.Color;
            }
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Only the controls change here; nothing is stored or saved until 应用 is pressed.
            showSet(new mapSet());
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A new mapSet is filled field by field instead of editing the stored one, so the
            // stored settings change only at the assignment below.
            mapSet ms = new mapSet();
            ms.waiSize = new Size(method.boxNumber(nudWaiW), method.boxNumber(nudWaiH));
            ms.neiSize = new Size(method.boxNumber(nudNeiW), method.boxNumber(nudNeiH));
            ms.maxFont = method.boxNumber(nudFont);
            for (int i = 0; i < 2; i++)
                for (int j = 0; j < 3; j++)
                    ms.colors[i, j] = btnColors[i, j].BackColor;
            infos.set.mapSet = ms;
            // The whole infos.set object is written to Program.setFile, not only the map part.
            method.saveObject(Program.setFile, infos.set);
            // Redraws from the current start person, so the new sizes and colours show at once.
            infos.FrmTreeMap.makeTreeMap(infos.FrmTreeMap.drawStartPerson);
            // When no host window was assigned, the settings are applied and nothing is closed.
            if (smf != null) smf.closeForm();
        }
    }
}
