/*
 * Keeps the currently open FamilyTree, saves and loads it with the binary formatter, and renders a
 * descendant chart as one bitmap. drawFamilyMap calls IniFamilyMap, which builds a tree of
 * FamilyForDraw nodes by recursing through IniChildrenMap. Each node's box is rendered by
 * drawOneMap and given a pixel position. Each node carries per-generation left and right pixel
 * extents: combenAndOffset pushes each new sibling subtree right until it clears earlier siblings,
 * and frushNowAllBodySize merges the result into the parent. Parents are centred over their
 * children, and drawBigMap paints the finished tree in one recursive pass.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
namespace familyTree
{
    public class family
    {
        /// <summary>
        /// Each successful openFamilyTree replaces this, with null if the file's root object is not
        /// a FamilyTree.
        /// </summary>
        public FamilyTree familyTree = new FamilyTree();
        /// <summary>
        /// The index is (k - 4) % 12: k = 2021 gives 2017 % 12 = 1, the second entry. When k - 4 is
        /// negative the remainder is usually negative, so indexing throws and the empty string is
        /// returned.
        /// </summary>
        public string getSX(int k)
        {
            //0鼠 1牛 2虎 3兔 4龙 5蛇 6马 7羊 8猴 9鸡 10狗 11猪 
            string sx = "";
            try
            {
                string[] shuXiang = new string[] { "鼠", "牛", "虎", "兔", "龙", "蛇", "马", "羊", "猴", "鸡", "狗", "猪" };
                int m = (k - 4) % 12;
                sx = shuXiang[m];
            }
            catch
            {
            }
            return sx;
        }
        public person getNewPerson(person n)
        {
            person p = new person();
            p.beiFen = n.beiFen;
            p.birthDay = n.birthDay;
            p.changeTime = n.changeTime;
            p.children = n.children;
            p.dieDay = n.dieDay;
            p.brothers = n.brothers;
            p.enterTime = n.enterTime;
            p.home = n.home;
            p.id = n.id;
            p.introduce = n.introduce;
            p.live = n.live;
            p.mother = n.mother;
            p.name = n.name;
            p.partner = n.partner;
            p.photo = n.photo;
            p.setConnection = n.setConnection;
            p.sex = n.sex;
            return p;
        }
        /// <summary>
        /// lastTime is set before writing, so the file records this save. FileMode.Create replaces
        /// an existing file. A failure only shows a message box, and the caller cannot tell it from
        /// success.
        /// </summary>
        public void saveFamilyTree(string path, FamilyTree ft)
        {
            try
            {
                ft.lastTime = DateTime.Now;
                using (Stream fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    formatter.Serialize(fs, ft);
                    fs.Close();
                    fs.Dispose();
                }
            }
            catch
            {
                MessageBox.Show("保存失败！");
            }
        }
        /// <summary>
        /// On failure a message box is shown and a new empty FamilyTree is returned, while
        /// familyTree keeps its old value.
        /// </summary>
        public FamilyTree openFamilyTree(string path)
        {
            try
            {
                using (Stream fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // Only the types of a family file are rebuilt; any other type name throws.
                    formatter.Binder = new AllowedTypesBinder();
                    FamilyTree ft = formatter.Deserialize(fs) as FamilyTree;
                    familyTree = ft;
                    fs.Close();
                    fs.Dispose();
                    return ft;
                }
            }
            catch
            {
                MessageBox.Show("打开失败");
                return new FamilyTree();
            }
        }
        /// <summary>
        /// Matches full type names against a fixed list of six types and ignores the assembly name.
        /// </summary>
        private sealed class AllowedTypesBinder : SerializationBinder
        {
            private static readonly Type[] allowed = { typeof(FamilyTree), typeof(person), typeof(date),
                typeof(ArrayList), typeof(Guid), typeof(Bitmap) };
            public override Type BindToType(string assemblyName, string typeName)
            {
                foreach (Type t in allowed)
                {
                    if (t.FullName == typeName) return t;
                }
                throw new SerializationException("Type not allowed: " + typeName);
            }
        }
        /// <summary>
        /// One box of the chart. bodysize lists bodySize extents, indexed by generation - 1, for
        /// this node and everything below it.
        /// </summary>
        public class FamilyForDraw
        {
            //top bottom这是两个本身是否需要划线的标志
            public bool top = false;
            public bool bottom = false;
            public string text = "";
            public int generation = 0;//代际
            public Size size = new Size(76, 76);
            public Size nameSize = new Size(74, 43);
            public float maxFontSize = 10;
            //填充颜色
            public Color c = Color.GreenYellow;
            public Point location = new Point(0, 0);
            public Bitmap bmp = new Bitmap(1, 1);
            public ArrayList childForDraw = new ArrayList();
            //lines 是指向孩子的那条线，横线是两个点的Y坐标，竖线是两个点的X坐标
            public Point[] lines = new Point[2];
            public ArrayList bodysize = new ArrayList();
        }
        /// <summary>
        /// Example with size 76x76 and nameSize 74x43: Y = 16 and x = 3, so the box spans x 3 to 73
        /// and y 16 to 59. The connector stubs run on column 38 from the top edge down to y 16, and
        /// from y 59 to the bottom edge.
        /// </summary>
        public void drawOneMap(FamilyForDraw of)
        {
            Bitmap bmp = new Bitmap(of.size.Width, of.size.Height);
            int Y = (of.size.Height - of.nameSize.Height) / 2;
            int W = of.size.Width;
            int h = of.nameSize.Height;
            int x = (of.size.Width - of.nameSize.Width) / 2+2;
            float maxSize = of.maxFontSize;
            string name = of.text;
            Graphics g = Graphics.FromImage(bmp);
            Brush b = new SolidBrush(of.c);
            Pen p = new Pen(Brushes.Black, 3F);
            //上下的两条线// 宽度是3
            if (of.top == true)
            {
                g.DrawLine(p, new Point(W / 2, 0), new Point(W / 2, Y));
            }
            if (of.bottom == true)
            {
                g.DrawLine(p, new Point(W / 2, of.size.Height), new Point(W / 2, Y + h));
            }
            Point[] ps = new Point[]{ 
                new Point(x,Y),
                new Point(x,Y+h),
                new Point(W-x,Y+h),
                new Point(W-x,Y)};
            //画椭圆
            g.FillClosedCurve(b, ps, System.Drawing.Drawing2D.FillMode.Winding, 0.01F);
            // A tension of 0.01 keeps the curve through the four corners close to a rectangle. The
            // fill and the outline use the same points, so they line up.
            g.DrawClosedCurve(Pens.Black, ps, 0.01F, System.Drawing.Drawing2D.FillMode.Winding);
            //画出人名
            drawStr(g, name, of.size, Y, maxSize, of.nameSize);
            p.Dispose();
            b.Dispose();
            g.Dispose();
            of.bmp = bmp;
        }
        /// <summary>
        /// The person comes first and any partners follow, one per line. All lines share one font
        /// sized by getFont.
        /// </summary>
        private void drawStr(Graphics g, string s, Size sz, int h, float maxSize, Size nsz)
        {
            string[] ss = s.Split('\n');
            Font font = getFont(ss,nsz,maxSize);
            for (int i = 0; i < ss.Length; i++)
            {
                g.DrawString(ss[i], font, Brushes.Black, getPoint(sz, nsz, ss[i], ss.Length, i, font, h));
            }
            font.Dispose();
    }
        private PointF getPoint(Size sz, Size nsz,string p,int length,int i,Font f,int h)
        {
            float fontHeigth = f.Size * 4 / 3;
            float basicHeight = fontHeigth + 2;
            float x = (sz.Width - fontHeigth * p.Length) / 2;
            if(x<0){
                x=0;
            }
            float y = (nsz.Height - basicHeight * length) / 2;
            y += i * basicHeight + h;
            return new PointF(x, y);
        }
        /// <summary>
        /// Shares the name height among the lines, counting at least two, and scales by 3 / 4 to
        /// get points. The result is capped by maxSize and by a quarter of the name width. Example:
        /// nsz 74x43, one line, max 10: (43 - 4) / 2 * 3 / 4 = 14.6, capped to 10.
        /// </summary>
        private Font getFont(string[] ss,Size nsz,float maxSize)
        {
            maxSize = Math.Min(maxSize, nsz.Width / 4);
            int length = ss.Length;
            if (ss.Length < 2)
                length = 2;
            float x = (nsz.Height - 4f) / length;
            x =x* 3 / 4;
            if (x > maxSize)
            {
                x = maxSize;
            }
            return new Font("宋体", x);
        }
        /// <summary>
        /// Width is the largest right edge over all generations, and height is one box per
        /// generation entry.
        /// </summary>
        public Bitmap drawFamilyMap(person p, FamilyTree ft, Size sz, Size nameSz,float max,Color[,] cs)
        {
            FamilyForDraw ffd = IniFamilyMap(p, ft, sz, nameSz, max, cs);
            int w = 0;
            int h=0;
            foreach (bodySize x in ffd.bodysize)
            {
                if (x.R > w)
                {
                    w = x.R;
                }
                h += ffd.size.Height;
            }
            Bitmap bmp = new Bitmap(w,h);
            Graphics g = Graphics.FromImage(bmp);
            drawBigMap(ffd, g);
            g.Dispose();
            return bmp;
        }
        //画出整个大图
        private void drawBigMap(FamilyForDraw f, Graphics g)
        {
            g.DrawImage(f.bmp, f.location);
            // Only nodes with children draw a bar, which IniChildrenMap sets across the tops of
            // the first and last child.
            if((f.bottom))
            {
                using (Pen p = new Pen(Brushes.Black,3)) g.DrawLine(p,f.lines[0],f.lines[1]);
            }
            foreach (FamilyForDraw c in f.childForDraw)
            {
                drawBigMap(c, g);
            }
        }
        //初始化图片，先初始化第一个图，生成图片，加上他的孩子，然后在传入计算函数，获取需要转移的值，然后修改他的所有孩子的坐标的值
        private FamilyForDraw IniFamilyMap(person p,FamilyTree ft,Size sz,Size nameSz,float max,Color[,] cs)
        {
            FamilyForDraw ffd = new FamilyForDraw();
            //添加名字
            ffd.text = p.name;
            foreach (Guid g in p.partner)
            {
                person pp = ft.getPersonById(g);
                ffd.text += "\n" + pp.name;
            }
            ffd.generation = 1;
            ffd.size = sz;
            ffd.nameSize = nameSz;
            ffd.maxFontSize = max;
            setColor(ffd, cs, p);
            bodySize bz = new bodySize(1,0,sz.Width);
            ffd.bodysize.Add(bz);
            ffd.top = false;
            //批量修改的部分
            int locationX=0;
            if (p.children.Count > 0)
            {
                IniChildrenMap(ffd, p.children, ft, cs);
                ffd.bottom = true;
                // Children are laid out first, so the root can be centred over their bar. A root
                // without children stays at x 0.
                locationX=getLocationX(ffd.lines,sz);
            }
            ffd.location = new Point(locationX, 0);
            drawOneMap(ffd);
            return ffd;
        }
        /// <summary>
        /// Lays out the children in al one row below of. al1 gathers the extents taken by earlier
        /// siblings' subtrees, and al2 is the template each child's extents start from. al must not
        /// be empty, because the bar at the end reads the first and last child.
        /// </summary>
        private void IniChildrenMap(FamilyForDraw of,ArrayList al,FamilyTree ft,Color[,] cs)
        {
            int Y = of.generation * of.size.Height;
            int gen = of.generation + 1;
            ArrayList al1 = (ArrayList)of.bodysize.Clone();
            ArrayList al2 = (ArrayList)of.bodysize.Clone();
            if (of.bodysize.Count <= of.generation)
            {
                bodySize bz = new bodySize(gen, 0, 0);
                al2.Add(bz);
            }
            foreach (Guid g in al)
            {
                person p = ft.getPersonById(g);
                FamilyForDraw ffd = new FamilyForDraw();
                ffd.text = p.name;
                foreach (Guid gu in p.partner)
                {
                    person pp = ft.getPersonById(gu);
                    ffd.text += "\n" + pp.name;
                }
                ffd.generation = gen;
                ffd.size = of.size;
                ffd.nameSize = of.nameSize;
                ffd.maxFontSize = of.maxFontSize;
                setColor(ffd, cs, p);
                ffd.top = true;
                // The child's own slot is reset to x 0, so its descendants are laid out relative
                // to that origin before the whole subtree is shifted.
                ffd.bodysize = (ArrayList)al2.Clone();
                ffd.bodysize[ffd.generation - 1] = new bodySize(ffd.generation, 0, ffd.size.Width);
                if (p.children.Count > 0)
                {
                    ffd.bottom = true;
                    IniChildrenMap(ffd, p.children, ft, cs);
                }
                else
                {
                    ffd.bottom = false;
                    // A zero-length bar at the node's own centre makes getLocationX return 0: (38
                    // + 38 - 76) / 2.
                    ffd.lines[0] = ffd.lines[1] =new Point(ffd.size.Width/2,0);
                }
                int locationX = getLocationX(ffd.lines, of.size);
                ffd.location = new Point(locationX, Y);
                ffd.bodysize[ffd.generation - 1] = new bodySize(ffd.generation, locationX, locationX + ffd.size.Width);
                // Shifts the subtree clear of the earlier siblings in every generation, then
                // extends al1 for the next sibling.
                al1 = combenAndOffset(ffd,al1);
                drawOneMap(ffd);
                of.childForDraw.Add(ffd);
                of.bodysize = frushNowAllBodySize(of.bodysize, ffd.bodysize);
            }
            //最后是批量移动的部分
            for (int i = of.childForDraw.Count - 2; i > -1; i--)
            {
                FamilyForDraw l = (FamilyForDraw)of.childForDraw[i];
                FamilyForDraw r = (FamilyForDraw)of.childForDraw[i + 1];
                // Walking from the right, each childless sibling is moved to sit directly left of
                // its right neighbour. This closes gaps left when wide subtrees pushed later
                // siblings along. If the first child moves, the left edge of its generation
                // follows it.
                if (l.childForDraw.Count == 0)
                {
                    l.location.X = r.location.X - r.size.Width;
                    if (i == 0)
                    {
                        of.bodysize[gen - 1] = new bodySize(gen, l.location.X, ((bodySize)of.bodysize[gen - 1]).R);
                    }
                }
            }
            // The bar joins the centres of the first and last child at the top of the child row.
            FamilyForDraw fl = (FamilyForDraw)of.childForDraw[0];
            FamilyForDraw fr = (FamilyForDraw)of.childForDraw[of.childForDraw.Count - 1];
            Point[] ps ={new Point(fl.location.X+fl.size.Width/2,fl.location.Y),
            new Point(fr.location.X + fr.size.Width / 2, fr.location.Y)};
            of.lines = ps;

        }
        /// <summary>
        /// num is the generation. The struct is boxed in an ArrayList, so each change writes a new
        /// value back into the list.
        /// </summary>
        private struct bodySize
        {
            public int num;
            public int L;
            public int R;
            public bodySize(int n,int l,int r)
            {
                num=n;
                L=l;
                R=r;
            }
        }
        /// <summary>
        /// Takes the union of the two lists for each shared generation and appends deeper
        /// generations. Example: up (2, 0, 76) and now (2, 76, 152) give (2, 0, 152).
        /// </summary>
        private ArrayList frushNowAllBodySize(ArrayList upBodySize,ArrayList nowBodySize)
        {
            ArrayList newBodySize = new ArrayList();
            //在函数里面直接改变，因为upBodysize本来就是传过来的复制的
            //先将上下几代的所有人的宽度得值
            int n = upBodySize.Count;
            if (nowBodySize.Count < upBodySize.Count)
                n = nowBodySize.Count;
            for (int i=0;i<n;i++)
            {
                bodySize l = (bodySize)upBodySize[i];
                bodySize r = (bodySize)nowBodySize[i];
                if (l.R < r.R)
                {
                    upBodySize[i]=new bodySize(l.num,l.L,r.R);
                }
                if (l.L > r.L)
                {
                    //右边取上面刚刚可能加宽的值
                    upBodySize[i]=new bodySize(l.num,r.L,((bodySize)upBodySize[i]).R);
                }
            }
            //判断如果多出来的部分得处理
            if (nowBodySize.Count > upBodySize.Count)
            {
                for (int i = upBodySize.Count; i < nowBodySize.Count; i++)
                {
                    bodySize l = (bodySize)nowBodySize[i];
                    upBodySize.Add(new bodySize(l.num, l.L, l.R));
                }
            }

            return upBodySize;
        }
        /// <summary>
        /// Shifts ffd right by its largest overlap with la over the generations both have, from
        /// ffd's own generation down. Example: la holds (2, 0, 76) and the new sibling sits at
        /// 0..76, so it moves by 76 to 76..152, and la becomes (2, 0, 152).
        /// </summary>
        private ArrayList combenAndOffset(FamilyForDraw ffd,ArrayList la)
        {
            int offs = 0;
            ArrayList newla = (ArrayList)la.Clone();
            int gen = ffd.generation;
            int l = la.Count;
            if (ffd.bodysize.Count < la.Count)
                l = ffd.bodysize.Count;
            for (int i = gen - 1; i < l; i++)
            {
                bodySize left = (bodySize)la[i];
                bodySize right = (bodySize)ffd.bodysize[i];
                if (left.R > right.L)
                {
                    int offset = left.R - right.L;
                    if(offset>offs){
                        offs=offset;
                    }
                }
            }
            //将ffd移动
            makeOffset(ffd,offs);
            //将原来的重新赋值
            for (int i = gen - 1; i < ffd.bodysize.Count; i++)
            {
                bodySize b = (bodySize)ffd.bodysize[i];
                ffd.bodysize[i] = new bodySize(b.num, b.L + offs, b.R + offs);
                if (i < l)
                {
                    bodySize lb = (bodySize)la[i];
                    newla[i] = new bodySize(b.num, lb.L, b.R+offs);
                }
                else
                {
                    newla.Add(new bodySize(b.num, b.L + offs, b.R + offs));
                }
            }

            return newla;
        }
        /// <summary>
        /// Every descendant and every bar end moves by the same amount, so the subtree keeps its
        /// shape.
        /// </summary>
        private void makeOffset(FamilyForDraw ffd,int offset)
        {
            ffd.location.X += offset;
            ffd.lines[1].X += offset;
            ffd.lines[0].X += offset;
            foreach(FamilyForDraw child in ffd.childForDraw){
                makeOffset(child,offset);
            }
        }
        /// <summary>
        /// Example: bar ends 38 and 190, width 76: (228 - 76) / 2 = 76, which puts the box's centre
        /// at 114.
        /// </summary>
        private int getLocationX(Point[] ps,Size s)
        {
            int x = (ps[1].X + ps[0].X - s.Width) / 2;
            return x;
        }
        /// <summary>
        /// cs needs two rows and three columns. Row 0 is for the living and row 1 for everyone
        /// else. Column 0 is for "男", column 1 for "女", and column 2 for any other value.
        /// </summary>
        private void setColor(FamilyForDraw f, Color[,] cs, person p)
        {
            if (p.live == true)
            {
                if (p.sex == "男")
                {
                    f.c = cs[0, 0];
                }
                else if (p.sex == "女")
                {
                    f.c = cs[0, 1];
                }
                else
                {
                    f.c = cs[0, 2];
                }
            }
            else
            {
                if (p.sex == "男")
                {
                    f.c = cs[1, 0];
                }
                else if (p.sex == "女")
                {
                    f.c = cs[1, 1];
                }
                else
                {
                    f.c = cs[1, 2];
                }
            }
        }

    }
}
