/*
 * Holds a serializable group of display settings: two Size values, a 2-by-3 Color grid and an
 * integer font limit, each behind a plain get/set property, with defaults set by the constructor.
 */
using System;
using System.Drawing;

namespace velnevo
{
    [Serializable]
    class mapSet
    {
        private Size neisize;
        private Size waisize;
        private Color[,] cols;
        private int maxfont;
        /// <summary>
        /// Assigns through the public properties, so each new instance gets its own colors array
        /// from getDefautColors.
        /// </summary>
        public mapSet()
        {
            colors = getDefautColors();
            this.waisize = new Size(76, 76);
            this.neisize = new Size(74, 43);
            this.maxFont = 10;
        }
        public Size neiSize
        {
            get
            {
                return neisize;
            }
            set
            {
                neisize = value;
            }
        }
        public Size waiSize
        {
            get
            {
                return waisize;
            }
            set
            {
                waisize = value;
            }
        }
        public Color[,] colors
        {
            get
            {
                return cols;
            }
            set
            {
                cols = value;
            }
        }
        public int maxFont
        {
            get
            {
                return maxfont;
            }
            set
            {
                maxfont = value;
            }
        }
        /// <summary>
        /// Builds a new grid on each call, indexed [row, column]; row 1 holds lighter shades than
        /// row 0 in the first two columns, and the three-argument FromArgb makes every color fully
        /// opaque.
        /// </summary>
        private Color[,] getDefautColors()
        {
            Color[,] cc = new Color[2, 3];
            cc[0, 0]=Color.FromArgb(128,255,128);
            cc[0, 1]=Color.FromArgb(255,128,128);
            cc[0, 2]=Color.FromArgb (224,224,224);
            cc[1, 0]=Color.FromArgb(192,255,255);
            cc[1, 1]=Color.FromArgb(255,224,192);
            cc[1, 2]=Color.White;
            return cc;
        }
    }
}
