/*
 * Cuts an image into tiles of a chosen width and height and saves each tile as a PNG file in a
 * chosen folder. btnCut_Click walks rows and columns from the top left, clips tiles at the right
 * and bottom edges, and reports how many tiles it wrote.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace velnevo.mainForms.map
{
    /// <summary>
    /// 分割系谱图：按选定的大小切成小块，存为PNG文件
    /// </summary>
    public class cutMap : Form
    {
        private string name;
        private Image image;
        internal NumericUpDown nudW = new NumericUpDown();
        internal NumericUpDown nudH = new NumericUpDown();
        internal TextBox tbFolder = new TextBox();
        internal Button btnFolder = new Button();
        internal Button btnCut = new Button();
        internal Label lblInfo = new Label();

        public cutMap(string name, Image image)
        {
            this.name = name;
            this.image = image;
            this.Text = "分割系谱图：" + name + "（" + image.Width + "×" + image.Height + "）";
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ClientSize = new Size(360, 150);
            Label lbl = new Label();
            lbl.Text = "每块宽、高：";
            lbl.SetBounds(10, 13, 80, 18);
            nudW.SetBounds(95, 10, 80, 21);
            nudH.SetBounds(190, 10, 80, 21);
            foreach (NumericUpDown n in new NumericUpDown[] { nudW, nudH })
            {
                // A minimum of 10 keeps the steps positive, so the cutting loops come to an end.
                n.Minimum = 10;
                n.Maximum = 100000;
            }
            nudW.Value = 800;
            nudH.Value = 600;
            tbFolder.SetBounds(10, 45, 260, 21);
            btnFolder.SetBounds(280, 43, 70, 25);
            btnFolder.Text = "选择目录";
            btnFolder.Click += new EventHandler(btnFolder_Click);
            btnCut.SetBounds(140, 80, 80, 28);
            btnCut.Text = "分割";
            btnCut.Click += new EventHandler(btnCut_Click);
            lblInfo.SetBounds(10, 120, 340, 20);
            this.Controls.AddRange(new Control[] { lbl, nudW, nudH, tbFolder, btnFolder, btnCut, lblInfo });
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                tbFolder.Text = fbd.SelectedPath;
            }
        }

        private void btnCut_Click(object sender, EventArgs e)
        {
            // An empty or missing path stops before anything is written.
            if (!Directory.Exists(tbFolder.Text))
            {
                lblInfo.Text = "请选择保存的目录";
                return;
            }
            int w = method.boxNumber(nudW);
            int h = method.boxNumber(nudH);
            int count = 0;
            // A row or column starts while its top or left edge is inside the image; for example,
            // 1700×1000 cut at 800×600 gives columns at 0, 800 and 1600 and rows at 0 and 600, six
            // tiles in all.
            for (int y = 0; y * h < image.Height; y++)
            {
                for (int x = 0; x * w < image.Width; x++)
                {
                    // Intersect clips the edge tiles, so in that example the last column is 100
                    // wide and the bottom row is 400 high.
                    Rectangle r = Rectangle.Intersect(new Rectangle(x * w, y * h, w, h), new Rectangle(Point.Empty, image.Size));
                    using (Bitmap piece = new Bitmap(r.Width, r.Height))
                    {
                        using (Graphics g = Graphics.FromImage(piece))
                        {
                            // Copies source rectangle r, in pixels, to the tile's origin at full
                            // size.
                            g.DrawImage(image, new Rectangle(0, 0, r.Width, r.Height), r, GraphicsUnit.Pixel);
                        }
                        // Names count from 1, row then column: the tile in row 2, column 3 is
                        // name_2_3.png.
                        piece.Save(Path.Combine(tbFolder.Text, name + "_" + (y + 1) + "_" + (x + 1) + ".png"), ImageFormat.Png);
                    }
                    count++;
                }
            }
            lblInfo.Text = "已保存" + count + "块到 " + tbFolder.Text;
        }
    }
}
