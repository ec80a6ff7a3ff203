/*
 * Holds serializable settings: a background bitmap from the project resources, two on/off flags, a
 * transparency number, word and mask colors, and a nested mapSet created with its own defaults.
 */
using System;
using System.Drawing;

namespace velnevo
{
    [Serializable]
    class set
    {
        /// <summary>
        /// 性别代码
        /// </summary>
        public enum sex
        {
            女 = 0,
            男 = 1,
            未知 = 2
        }
        /// <summary>
        /// Each new instance starts from the bg resource bitmap.
        /// </summary>
        private Bitmap bgmap = velnevo.Properties.Resources.bg;
        public Bitmap bgMap
        {
            get
            {
                return bgmap;
            }
            set
            {
                bgmap = value;
            }
        }
        /// <summary>
        /// Used as the alpha channel in getMaskColor, so a value outside 0 to 255 only raises an
        /// ArgumentException from Color.FromArgb when that property is read.
        /// </summary>
        private int transNum = 180;
        private Boolean mov = true;
        private bool movs = true;
        public Boolean movieWin
        {
            get
            {
                return mov;
            }
            set
            {
                mov = value;
            }
        }

        public Boolean movieShown
        {
            get
            {
                return movs;
            }
            set
            {
                movs = value;
            }
        }

        public int transNumber
        {
            get
            {
                return transNum;
            }
            set
            {
                transNum = value;
            }
        }
        /// <summary>
        /// Not initialized, so it stays the default Color value until assigned.
        /// </summary>
        private Color wordCl;
        public Color wordColor
        {
            get
            {
                return wordCl;
            }
            set
            {
                wordCl = value;
            }
        }
        private Color mc = Color.White;
        public Color MaskColor
        {
            get
            {
                return mc;
            }
            set
            {
                mc = value;
            }
        }

        /// <summary>
        /// Recomputed on each read, keeping MaskColor's red, green and blue with transNumber as
        /// alpha; with the defaults this gives (180, 255, 255, 255).
        /// </summary>
        public Color getMaskColor
        {
            get
            {
                return Color.FromArgb(transNumber, MaskColor.R, MaskColor.G, MaskColor.B);
            }
        }

        private mapSet mapset = new mapSet();
        public mapSet mapSet
        {
            get
            {
                return mapset;
            }
            set
            {
                mapset = value;
            }
        }

    }
}
