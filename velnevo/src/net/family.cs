/*
 * Keeps the signed-in user's details in static fields. It lays out a descendant tree of family
 * members and draws it into one bitmap. It also saves and loads objects to files and holds the
 * application's shared forms and selection state. Drawing starts at drawFamilyMap, which builds a
 * FamilyForDraw node tree through IniFamilyMap and IniChildrenMap. Each subtree is placed using
 * per-generation left/right extents held in bodySize lists. A recursive paint then records every
 * name box in myFam.mapPerson, and getMapPerson later searches those rectangles to turn a click on
 * the shown picture into a person.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections;

namespace velnevo.net
{
    public static class user
    {
        public static string id
        {
            get { return ID; }
            set { ID = value; }
        }
        public static string name
        {
            get { return Nam; }
            set { Nam = value; }
        }
        public static string trueName
        {
            get { return truename; }
            set { truename = value; }
        }
        public static string head
        {
            get { return Head; }
            set { Head = value; }
        }
        public static int vip
        {
            get { return Vip; }
            set { Vip = value ; }
        }
        public static Bitmap headPic
        {
            get { return bmp; }
            set { bmp = value; }
        }
        public static bool isOnline
        {
            get { return online; }
            set { online = value; }
        }
        public static bool isLogin
        {
            get { return login; }
            set { login = value; }
        }
        private static string ID;
        private static string Nam;
        private static string truename;
        private static string Head;
        private static int Vip;
        private static Bitmap bmp;
        /// <summary>
        /// Both flags start false, so until something assigns them the user counts as neither
        /// online nor logged in.
        /// </summary>
        private static bool online = false;
        private static bool login = false;
    }
}
namespace velnevo
{
    /// <summary>
    /// Holds the pixel rectangle of one person's name box inside the drawn tree bitmap, used for
    /// hit testing.
    /// </summary>
    class treeMapPerson
    {
        public family.person person = new family.person();
        public int left = 0;
        public int top = 0;
        public int bottom = 0;
        public int right = 0;
        /// <summary>
        /// Centres a Small box inside a Big box whose corner is p. Example: p (100,76), Big 76x76,
        /// Small 74x43 gives FontKg 16, LeftKg 1, so left 101, top 92, right 175, bottom 135; odd
        /// remainders round down.
        /// </summary>
        public void setSize(Point p, Size Big, Size Small)
        {
            int FontKg = (Big.Height - Small.Height) / 2;
            int LeftKg = (Big.Width - Small.Width) / 2;
            left = p.X + LeftKg;
            top = p.Y + FontKg;
            right = left + Small.Width;
            bottom = top + Small.Height;
        }
    }
    class grawFamTree
    {
        /// <summary>
        /// One node of the layout tree: a person plus partners, its box bitmap, its position and
        /// the layout of its whole subtree.
        /// </summary>
        public class FamilyForDraw
        {
            public bool top = false;
            public bool bottom = false;
            public string text = "";
            public int generation = 0;
            public Size size = new Size(76, 76);
            public Size nameSize = new Size(74, 43);
            public float maxFontSize = 10f;
            public Color c = Color.GreenYellow;
            public Point location = new Point(0,0);
            public Bitmap bmp = new Bitmap(1, 1);
            public family.person mainPer = new family.person();

            public ArrayList childForDraw = new ArrayList();
            /// <summary>
            /// The two endpoints of the horizontal line joining the centres of the first and last
            /// child, both at the top of the child row.
            /// </summary>
            public Point[] lines = new Point[2];
            /// <summary>
            /// Indexed by generation minus one; each entry is the left and right x extent used on
            /// that row. drawFamilyMap takes the largest R as bitmap width and the entry count as
            /// the row count.
            /// </summary>
            public ArrayList bodysize = new ArrayList();
        }
        private struct bodySize
        {
            public int num, L, R;
            public bodySize(int n, int l, int r)
            {
                num = n;
                L = l;
                R = r;
            }
        }
        /// <summary>
        /// Renders one node into a fresh bitmap of of.size: optional vertical stubs above and below
        /// the name box, a filled outlined box, then centred text lines. With size 76x76 and
        /// nameSize 74x43, fontHg is 16 and rectLeft is 3, so the box spans x 3..73 and y 16..59,
        /// and the stubs run (38,0)-(38,16) and (38,76)-(38,59).
        /// </summary>
        public void drawOneMap(FamilyForDraw of)
        {
            Bitmap sourcPic = new Bitmap(of.size.Width, of.size.Height);
            int fontHg = (of.size.Height - of.nameSize.Height) / 2;
            int w = of.size.Width;
            int h = of.nameSize.Height;
            int rectLeft = (of.size.Width - of.nameSize.Width) / 2 + 2;
            float maxsize = of.maxFontSize;
            string name = of.text;
            Graphics g = Graphics.FromImage(sourcPic);
            Brush bsh = new SolidBrush(of.c);
            Pen p = new Pen(Brushes.Black, 3);

            if(of.top)
                g.DrawLine(p,new Point(w/2,0),new Point(w/2,fontHg));
            if (of.bottom)
                g.DrawLine(p, new Point(w / 2, of.size.Height), new Point(w / 2, fontHg + h));
            Point[] pss = {new Point(rectLeft, fontHg),
                           new Point(rectLeft, fontHg + h),
                           new Point(w - rectLeft, fontHg + h),
                           new Point(w - rectLeft, fontHg)
                                     
            };
            // Tension 0.01 makes the closed curve follow the four corners almost exactly, giving a
            // box with barely rounded corners.
            g.FillClosedCurve(bsh, pss, System.Drawing.Drawing2D.FillMode.Winding, 0.01f);
            g.DrawClosedCurve(Pens.Black, pss, 0.01f, System.Drawing.Drawing2D.FillMode.Winding);
            drawStr(g, name, of.size, fontHg, maxsize, of.nameSize);
            p.Dispose();
            bsh.Dispose();
            g.Dispose();
            // The previous bitmap, the 1x1 one on the first call, is disposed before the new one
            // replaces it.
            of.bmp.Dispose();
            of.bmp = sourcPic;
        }
        private void drawStr(Graphics g, string s, Size sz, int h, float maxSize, Size nsz)
        {
            // Splits the text at newlines, giving the person's name followed by one line per
            // partner; one font fits all lines.
            string[] ss = s.Split('\n');
            Font f = getFont(ss, nsz,maxSize);

            for (int i = 0; i < ss.Length; i++)
            {
                g.DrawString(ss[i], f, Brushes.Black, getPoint(sz, nsz, ss[i], ss.Length, i, f, h));
            }
            f.Dispose();
        }
        /// <summary>
        /// Estimates the text position in pixels: ff turns the point size into pixels (4/3, as at
        /// 96 dpi) and each character is taken as ff wide. Example: size 7.5 gives ff 10 and ffY
        /// 12. A 3-character line in width 76 starts at x 23. Two lines in height 43 with h 16
        /// start at y 25.5 and 37.5.
        /// </summary>
        private PointF getPoint(Size sz, Size nsz, string p, int length, int i, Font f, int h)
        {
            float ff = f.Size * 4.0f / 3;
            float ffY = ff + 2;
            float a = (sz.Width - ff * p.Length) / 2.0f;
            // A line wider than the whole box starts at the left edge rather than at a negative x.
            if (a < 0)
            {
                a = 0;
            }
            float b = (nsz.Height - ffY * length) / 2.0f;
            b += i * ffY + h;
            return new PointF(a, b);
        }
        /// <summary>
        /// Picks one font size in points. The size is capped at a quarter of the box width, and the
        /// box height minus 4 is shared among the lines, counting at least 2. Example: nameSize
        /// 74x43, max 10, one line gives 39/2=19.5 px, then 14.625 pt, capped to 10. Four lines
        /// give 7.3125 pt.
        /// </summary>
        private Font getFont(string[] ss, Size nsz, float maxSize)
        {
            maxSize = Math.Min(maxSize, nsz.Width / 4f);
            int fontNum = ss.Length;
            if (ss.Length < 2) fontNum = 2;
            float f = (nsz.Height - 4f) / fontNum;
            f = f * 3 / 4;
            if (f > maxSize)
            {
                f = maxSize;
            }
			return new Font("宋体", f);
        }
        /// <summary>
        /// Builds and positions the whole tree first, then sizes the bitmap from the per-generation
        /// extents and paints it. The person list is cleared first so hit tests cover only this
        /// map.
        /// </summary>
        public Bitmap drawFamilyMap(family.person p, Size sz, Size nameSz, float max, Color[,] cs)
        {
            FamilyForDraw of = IniFamilyMap(p, sz,nameSz,max, cs);
            int width = 0;
            int height = 0;
            foreach (bodySize bds in of.bodysize)
            {
                if (bds.R > width)
                {
                    width = bds.R;
                }
                // Each bodySize entry is one generation row, so height is rows times node height.
                height += of.size.Height;
            }
            Bitmap bmp = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(bmp);
            if(myFam.mapPerson == null)myFam.mapPerson = new ArrayList();
            myFam.mapPerson.Clear();	
            drawBigMap(of, g);
            g.Dispose();
            return bmp;
        }
        /// <summary>
        /// Paints in pre-order, parent before children, so myFam.mapPerson lists parents first and
        /// getMapPerson returns the first box that contains the point.
        /// </summary>
        private void drawBigMap(FamilyForDraw f, Graphics g)
        {
            g.DrawImage(f.bmp, f.location);
            if (f.bottom)
                using (Pen p = new Pen(Brushes.Black, 3)) g.DrawLine(p, f.lines[0], f.lines[1]);
            treeMapPerson m = new treeMapPerson();
            m.person = f.mainPer;
            m.setSize(f.location, f.size, f.nameSize);
            myFam.mapPerson.Add(m);
            foreach (FamilyForDraw ffd in f.childForDraw)
            {
                drawBigMap(ffd, g);
            }
        }
        /// <summary>
        /// Sets up the root at generation 1 on row y 0, with one extent entry covering its own
        /// width. If it has children, they are laid out first and the root is centred over their
        /// joining line. Otherwise it stays at x 0. drawOneMap runs only after bottom is known, so
        /// the lower stub is drawn when needed.
        /// </summary>
        private FamilyForDraw IniFamilyMap(family.person p, Size sz, Size nameSz, float max, Color[,] cs)
        {
            velnevo.grawFamTree.FamilyForDraw fs = new FamilyForDraw();
            fs.mainPer = p;
            fs.text = p.name;
            foreach (family.person part in myFam.getPartner(p, true))
            {
                fs.text += "\n" + part.name;
            }
            fs.generation = 1;
            fs.size = sz;
            fs.nameSize = nameSz;
            fs.maxFontSize = max;
            setColor(fs, cs, p);
            bodySize bs = new bodySize(1,0, sz.Width);
            fs.bodysize.Add(bs);
            fs.top = false;
            int topLocationX = 0;
            if (myFam.getChildren(p, true).Count > 0)
            {
                IniChildrenMap(fs, myFam.getChildren(p, true), cs);
                fs.bottom = true;
                topLocationX = getLocationX(fs.lines, sz);
            }
            fs.location = new Point(topLocationX, 0);
            drawOneMap(fs);
            return fs;
        }
        /// <summary>
        /// Lays out all children of one node on the row below. Callers pass only non-empty lists,
        /// since childForDraw[0] is read at the end. arrBefor collects the extents taken by
        /// siblings placed so far, starting from the parent's extents. arrAfter is the starting
        /// extent list each child copies.
        /// </summary>
        private void IniChildrenMap(FamilyForDraw of, ArrayList al, Color[,] cs)
        {
            int y = of.generation * of.size.Height;
            int gen = of.generation + 1;
            ArrayList arrBefor = (ArrayList)of.bodysize.Clone();
            ArrayList arrAfter = (ArrayList)of.bodysize.Clone();
            // When no entry exists yet for the child generation, a zero-width one is added, so the
            // index set at 271 exists.
            if (of.bodysize.Count <= of.generation)
            {
                bodySize bs = new bodySize(gen, 0, 0);
                arrAfter.Add(bs);
            }
            foreach (family.person p in al)
            {
                FamilyForDraw ff = new FamilyForDraw();
                ff.mainPer = p;
                ff.text = p.name;
                foreach (family.person part in myFam.getPartner(p, true))
                {
                    ff.text += "\n" + part.name;
                }
                ff.generation = gen;
                ff.size = of.size;
                ff.nameSize = of.nameSize;
                ff.maxFontSize = of.maxFontSize;
                setColor(ff, cs, p);
                ff.top = true;
                ff.bodysize = (ArrayList)arrAfter.Clone();
                // The child's own row is reset to span x 0..width before its subtree is laid out,
                // so the recursion works from x 0 and is shifted later.
                ff.bodysize[ff.generation - 1] = new bodySize(ff.generation, 0, ff.size.Width);
                if (myFam.getChildren(p, true).Count > 0)
                {
                    ff.bottom = true;
                    IniChildrenMap(ff, myFam.getChildren(p, true), cs);
                }
                else
                {
                    ff.bottom = false;
                    // A leaf's line endpoints both sit at (width/2, 0), so getLocationX puts it at
                    // x 0: with width 76, (38+38-76)/2 = 0.
                    ff.lines[1] = ff.lines[0] = new Point(ff.size.Width / 2, 0);
                }
                int lx = getLocationX(ff.lines, of.size);
                ff.location = new Point(lx, y);
                ff.bodysize[ff.generation - 1] = new bodySize(ff.generation, lx, lx + ff.size.Width);
                // Shifts the child's whole subtree right until it clears everything already placed
                // to its left on each shared row.
                arrBefor = combenAndOffset(ff, arrBefor);
                drawOneMap(ff);
                of.childForDraw.Add(ff);
                // Widens the parent's extents by the child's extents on every row.
                of.bodysize = frushNowAllBodySize(of.bodysize, ff.bodysize);
            }
            // Runs right to left: each child without children of its own is moved to sit directly
            // left of its right neighbour, closing gaps left when sibling subtrees were pushed
            // right. Example: width 76 with a right neighbour at x 200 moves the leaf to x 124.
            // When the first child moves, the row's left edge follows it.
            for (int i = of.childForDraw.Count - 2; i > -1; i--)
            {
                FamilyForDraw n1 = (FamilyForDraw)of.childForDraw[i];
                FamilyForDraw n2 = (FamilyForDraw)of.childForDraw[i + 1];
                if (n1.childForDraw.Count == 0)
                {
                    n1.location.X = n2.location.X - n2.size.Width;
                    if (i == 0)
                    {
                        of.bodysize[gen - 1] = new bodySize(gen, n1.location.X, ((bodySize)of.bodysize[gen - 1]).R);
                    }
                }
            }
            FamilyForDraw ff1 = (FamilyForDraw)of.childForDraw[0];
            FamilyForDraw ff2 = (FamilyForDraw)of.childForDraw[of.childForDraw.Count - 1];
            Point[] ps1 = { new Point(ff1.location.X + ff1.size.Width / 2, ff1.location.Y),
                              new Point(ff2.location.X + ff2.size.Width / 2, ff2.location.Y) };
            of.lines = ps1;
        }
        /// <summary>
        /// Merges extents row by row, keeping the smaller L and the larger R, and appends rows that
        /// only nowBodySize has. Example: up [10,86] and now [0,200] give [0,200]. upBodySize is
        /// changed in place and returned.
        /// </summary>
        private ArrayList frushNowAllBodySize(ArrayList upBodySize, ArrayList nowBodySize)
        {
            ArrayList newBodySize = new ArrayList();
            int num = upBodySize.Count;
            if (nowBodySize.Count < upBodySize.Count)
            {
                num = nowBodySize.Count;
            }
            for (int i = 0; i < num; i++)
            {
                bodySize bs1 = (bodySize)upBodySize[i];
                bodySize bs2 = (bodySize)nowBodySize[i];
                if (bs1.R < bs2.R)
                {
                    upBodySize[i] = new bodySize(bs1.num, bs1.L, bs2.R);
                }
                if (bs1.L > bs2.L)
                {
                    // The right edge as the line above may just have widened it.
                    upBodySize[i] = new bodySize(bs1.num, bs2.L, ((bodySize)upBodySize[i]).R);
                }
            }
            if (nowBodySize.Count > upBodySize.Count)
            {
                for (int i = upBodySize.Count; i < nowBodySize.Count; i++)
                {
                    bodySize bs = (bodySize)nowBodySize[i];
                    upBodySize.Add(new bodySize(bs.num, bs.L, bs.R));
                }
            }
            return upBodySize;
        }
        /// <summary>
        /// The offset is the largest overlap between the extents already used and the subtree's
        /// extents, over rows from the subtree's own generation down. No overlap gives offset 0.
        /// Example: a first sibling using 0..76 and a second subtree at 0..76 give offset 76,
        /// placing it at 76..152. The returned copy keeps the old left edges and takes the shifted
        /// right edges, adding deeper rows.
        /// </summary>
        private ArrayList combenAndOffset(FamilyForDraw ffd, ArrayList la)
        {
            int offset = 0;
            ArrayList ar = (ArrayList)la.Clone();
            int gen = ffd.generation;
            int num = la.Count;
            if (ffd.bodysize.Count < la.Count)
            {
                num = ffd.bodysize.Count;
            }
            for (int i = gen - 1; i < num; i++)
            {
                bodySize bs1 = (bodySize)la[i];
                bodySize bs2 = (bodySize)ffd.bodysize[i];
                if (bs1.R > bs2.L)
                {
                    int d = bs1.R - bs2.L;
                    if (d > offset)
                    {
                        offset = d;
                    }
                }
            }
            makeOffset(ffd, offset);
            for (int i = gen - 1; i < ffd.bodysize.Count; i++)
            {
                bodySize bs1 = (bodySize)ffd.bodysize[i];
                ffd.bodysize[i] = new bodySize(bs1.num, bs1.L + offset, bs1.R + offset);
                if (i < num)
                {
                    bodySize bs2 = (bodySize)la[i];
                    ar[i] = new bodySize(bs1.num, bs2.L, bs1.R + offset);
                }
                else
                {
                    ar.Add(new bodySize(bs1.num, bs1.L + offset, bs1.R + offset));
                }
            }
            return ar;
        }
        /// <summary>
        /// Moves a node, its child-line endpoints and all descendants by offset; the bodySize
        /// entries are shifted separately by combenAndOffset.
        /// </summary>
        private void makeOffset(FamilyForDraw ffd, int offset)
        {
            ffd.location.X += offset;
            ffd.lines[1].X += offset;
            ffd.lines[0].X += offset;
            foreach (FamilyForDraw f in ffd.childForDraw)
            {
                makeOffset(f, offset);
            }
        }
        /// <summary>
        /// Returns the x that centres a box of width s over the midpoint of the two points.
        /// Example: 38 and 190 with width 76 give 76, so the box spans 76..152 around 114.
        /// </summary>
        private int getLocationX(Point[] ps, Size s)
        {
            int X = (ps[1].X + ps[0].X - s.Width) / 2;
            return X;
        }
        /// <summary>
        /// Row 0 of cs is used when p.live is false and row 1 when true. Column 0 and 1 are for the
        /// two listed set.sex values and column 2 for any other, so cs needs at least 2x3 entries.
        /// </summary>
        private void setColor(FamilyForDraw f, Color[,] cs, family.person p)
        {
            if (!p.live)
            {
                if (p.sex == (int)set.sex.男)
                {
                    f.c = cs[0,0];
                }
                else if (p.sex == (int)set.sex.女)
                {
                    f.c = cs[0,1];
                }
                else
                {
                    f.c = cs[0, 2];
                }
            }
            else
            {
                if (p.sex == (int)set.sex.男)
                {
                    f.c = cs[1,0];
                }
                else if (p.sex == (int)set.sex.女)
                {
                    f.c = cs[1,1];
                }
                else
                {
                    f.c = cs[1, 2];
                }
            }
        }
    }
    static class method
    {
        public static void saveObject(string path, object o)
        {
            try
            {
                // FileMode.Create replaces any existing file, and the whole object graph reachable
                // from o is written.
                using (Stream s = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    IFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(s, o);
                    s.Close();
                    s.Dispose();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 数字框中显示的数，限于其最小、最大值（Mono在代码设值后不把用户的下一次输入记入Value）
        /// </summary>
        public static int boxNumber(System.Windows.Forms.NumericUpDown n)
        {
            decimal d;
            // Text is read first; if it doesn't parse, Value is used, then the number is clamped
            // and truncated. Example: min 0, max 100, text "150" gives 100, text "12.7" gives 12.
            if (!decimal.TryParse(n.Text, out d)) d = n.Value;
            return (int)Math.Max(n.Minimum, Math.Min(n.Maximum, d));
        }
        public static object openObject(string path)
        {
            try
            {
                // The file must already exist; any failure to open or read propagates to the
                // caller.
                using (Stream s = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    IFormatter formatter = new BinaryFormatter();
                    // Only the types of a family file (new or old) and of the settings are rebuilt.
                    formatter.Binder = new AllowedTypesBinder();
                    object o = formatter.Deserialize(s);
                    s.Close();
                    s.Dispose();
                    return o;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private sealed class AllowedTypesBinder : SerializationBinder
        {
            /// <summary>
            /// Every class type recorded in the stream passes through BindToType, so a serialized
            /// field whose class type isn't listed here makes Deserialize throw.
            /// </summary>
            private static readonly Type[] allowed = { typeof(family.family), typeof(family.person), typeof(family.relation),
                typeof(family.group), typeof(family.photo), typeof(familyTree.FamilyTree), typeof(familyTree.person),
                typeof(familyTree.date), typeof(set), typeof(mapSet), typeof(ArrayList), typeof(Guid), typeof(Bitmap),
                typeof(Color), typeof(Size) };
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Types are matched by full type name alone; any other name throws.
                foreach (Type t in allowed)
                {
                    if (t.FullName == typeName) return t;
                }
                throw new SerializationException("Type not allowed: " + typeName);
            }
        }
        /// <summary>
        /// Scales a point from the shown box to picture pixels, then returns the first stored
        /// rectangle containing it, edges included. Example: a 400x200 box showing an 800x400
        /// picture maps (50,60) to (100,120). Integer maths, so BoxS width and height must be
        /// non-zero.
        /// </summary>
        internal static family.person getMapPerson(Point p, Size picS,Size BoxS)
        {
            int x = p.X * picS.Width / BoxS.Width;
            int y = p.Y * picS.Height / BoxS.Height;
            if (myFam.mapPerson == null)
            {
                return null;
            }
            foreach(treeMapPerson man in myFam.mapPerson)
            {
                if (man.left <= x && man.right >= x && man.top <= y && man.bottom >= y)
                {
                    return man.person;
                }
            }
			return null;
        }
    }
    /// <summary>
    /// Application-wide state: one instance of each main form is created when the type is
    /// initialized and reused afterwards, along with the current person, selection and page.
    /// </summary>
    static class infos
    {
        internal static set set = new set();
		
		internal static mainForms.index FrmIndex = new mainForms.index();
		internal static mainForms.writeInfo FrmWriteInfo = new mainForms.writeInfo();
		internal static mainForms.showMember FrmShowMember = new mainForms.showMember();
		internal static mainForms.treeMap FrmTreeMap = new mainForms.treeMap();
		internal static mainForms.cloud FrmCloud = new mainForms.cloud();
		internal static mainForms.connection FrmConnection = new mainForms.connection();
		internal static mainForms.list FrmList = new mainForms.list();


		internal static mainForms.connectionForms.connectionMovePerson FrmConMovPerson = new mainForms.connectionForms.connectionMovePerson();
        /// <summary>
        /// Stretches set.bgMap to s and adds two borders: dark grey at the outer pixel and
        /// semi-transparent (alpha 120) one pixel inside. Sizes are reduced because DrawRectangle
        /// covers width+1 pixels.
        /// </summary>
        public static Bitmap setBgMap(Size s)
        {
			Bitmap bmp = new Bitmap(s.Width, s.Height);
            Graphics g = Graphics.FromImage(bmp);
            g.DrawImage(set.bgMap, 0, 0, s.Width, s.Height);
			using (Pen p = new Pen(Color.FromArgb(70,70,70))) g.DrawRectangle(p,0,0,s.Width-1,s.Height-1);
			using (Pen p = new Pen(Color.FromArgb(120,20,20,20))) g.DrawRectangle(p,1,1,s.Width-3,s.Height-3);
            g.Dispose();
            return bmp;
        }
		public static addressDB.dbReader dbreader
        {
            get
            {
				return addressReader;
            }
            set { addressReader = value; }
        }
        private static addressDB.dbReader addressReader;
        private static string workspace;
        public static string workSpace
        {
            get
            {
                return workspace;
            }
            set { workspace = value; }
        }
        private static string editperuseto = "";
        public static string editPersonUseTo
        {
            get
            {
                return editperuseto;
            }
            set
            {
                editperuseto = value;
                // The label uses nowConPersonName as it is at this moment, so that name has to be
                // assigned before this property.
                FrmWriteInfo.lblShowUse.Text = "此成员用于'"+nowConPersonName+"'的 " + value;
            }
        }
        private static string conPersonName;
        public static string nowConPersonName
        {
            get { return conPersonName; }
            set { conPersonName = value; }
        }
        private static family.person nEP;
        public static family.person nowEditPerson
        {
            get { return nEP; }
            set { nEP = value; }
        }
        private static family.person nLP;
        public static family.person selectedPerson
        {
            get { return nLP; }
            set { nLP = value; }
        }
        public static Point conLocation
        {
            // Recomputed on every read from the main window position plus the plShow x offset and
            // plMain y offset.
            get {
                return new Point((mainWinForm.mainWin.Location.X) + mainWinForm.mainWin.plShow.Location.X, 
                                 (mainWinForm.mainWin.Location.Y) + mainWinForm.mainWin.plMain.Location.Y);
            }
        }
        
        private static string sign;
        public static string signNowShow
        {
            get { return sign; }
            set { sign = value; }
        }
        private static family.person nSP;
        public static family.person nowShowPerson
        {
            get { return nSP; }
            set { nSP = value; }
        }
        private static showWin nowshow;
        public static showWin nowShow
        {
            get { return nowshow; }
            set
            {
                // Assigning the current page again returns here without clicking its menu again. A
                // value with no case below is stored without any click.
                if (nowshow == value) return;
                nowshow = value;
                switch (nowshow)
                {
                    case showWin.主页: mainWinForm.mainWin.uiMainMenu_click(mainWinForm.mainWin.uiMainMenu_Index); break;
                    case showWin.家谱库: mainWinForm.mainWin.uiMainMenu_click(mainWinForm.mainWin.uiMainMenu_Cloud); break;
                    case showWin.信息录入: mainWinForm.mainWin.uiMainMenu_click(mainWinForm.mainWin.uiMainMenu_InfoWrite); break;
                    case showWin.关系设置: mainWinForm.mainWin.uiMainMenu_click(mainWinForm.mainWin.uiMainMenu_ConnectionSet); break;
                    case showWin.成员展示: mainWinForm.mainWin.uiMainMenu_click(mainWinForm.mainWin.uiMainMenu_showPerson); break;
                    case showWin.系谱图: mainWinForm.mainWin.uiMainMenu_click(mainWinForm.mainWin.uiMainMenu_familyTreeMap); break;
                }
            }
        }
        public static velnevo.controls.book creatBook(string name, DateTime time, string path)
        {
            velnevo.controls.book b = FrmCloud.FrmWorkSpace.creatBook();
            b.name = name;
            b.time = time;
            b.path = path;
            return b;
        }
        public static void changePersonInfo(family.person p)
        {
            // The editor is filled before the page switch, so the shown page already holds p's
            // data.
            FrmWriteInfo.showEditInfo(p);
            nowShow = showWin.信息录入;
        }
        public static void showPerson(family.person p)
        {
            FrmShowMember.showPerson(p);
        }
        public static void showPerson()
        {
            showPerson(nowShowPerson);
        }
        public static void showFamilyInfo()
        {
            FrmIndex.showFamilyInfo();
        }
        public static void showMovePerson(family.person p)
        {
            // The person is assigned before Show, so the form has it when it appears; showing is
            // set afterwards.
            FrmConMovPerson.person = p;
            FrmConMovPerson.Show();
            FrmConMovPerson.showing = true ;
        }
        public static void frushList()
        {
            FrmList.frushList();
        }
        /// <summary>
        /// Resets each view for a fresh family: an empty person in the member view, no tree, a
        /// cleared editor, the change flag off and no selection.
        /// </summary>
        public static void iniFamily()
        {

            FrmConnection.reflush();
            FrmShowMember.showPerson(new family.person());
            FrmTreeMap.makeTreeMap(null);
            FrmWriteInfo.btnClear_Click(null, null);
            myFam.familyChange = false;
            FrmList.lblSelectedMan.Text = "";
            selectedPerson = null;
        }
    }
}
