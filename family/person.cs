/*
 * Describes one person of a family tree: text details, sex coded as an int, birth and death dates,
 * photos, and links to the relations and brother group the person belongs to. The text constructor
 * gives a new guid, codes the sex string and marks the person as blood line, while the
 * parameterless one leaves guid empty and familyBlood false. sexString, AgeString and ToString
 * turn the data into the padded row shown in check lists.
 */
using System;
using System.Collections;
using System.Drawing;
using familyTree;

namespace family
{
    [Serializable]
    public class person
    {
        public Guid guid = Guid.Empty;
        public string name = "";
        /// <summary>
        /// 1 男，0 女，2 未知
        /// </summary>
        public int sex = 2;
        public date birthDay = new date();
        public date dieDay = new date();
        public bool live = true;
        public string beiFen = "";
        public string home = "";
        public string introduce = "";
        public string birthLocation = "";
        public string education = "";
        public string job = "";
        public string remarks = "";
        public ArrayList photos = new ArrayList();
        /// <summary>
        /// 是否本家族血统
        /// </summary>
        public bool familyBlood;
        public bool setConnection;
        /// <summary>
        /// 此人作为第二方的亲子关系，其第一人是父亲或母亲
        /// </summary>
        public relation father;
        /// <summary>
        /// 此人作为第一人的亲子关系
        /// </summary>
        public relation children;
        public relation partner;
        public group brothers;

        public person()
        {
        }

        public person(string name, string sex, date birthDay, date dieDay, bool live, string beiFen,
            string home, string introduce, Bitmap photo, string birthLocation, string job,
            string remarks, string education)
        {
            this.guid = Guid.NewGuid();
            this.name = name;
            // Only the exact strings 男 and 女 give 1 and 0; any other string, null included, gives
            // 2.
            this.sex = sex == "男" ? 1 : sex == "女" ? 0 : 2;
            this.birthDay = birthDay;
            this.dieDay = dieDay;
            this.live = live;
            this.beiFen = beiFen;
            this.home = home;
            this.introduce = introduce;
            if (photo != null)
            {
                photo ph = new photo();
                ph.bmp = photo;
                photos.Add(ph);
            }
            this.birthLocation = birthLocation;
            this.job = job;
            this.remarks = remarks;
            this.education = education;
            this.familyBlood = true;
        }

        public string sexString
        {
            get
            {
                if (sex == 1) return "男";
                if (sex == 0) return "女";
                return "未知";
            }
        }

        /// <summary>
        /// Age counts both the birth year and the end year: a birth year nine years before the
        /// current one gives 10 for a living person, and for the dead the death year takes the
        /// current year's place. A birth or death year of zero or less gives 未知, and so does any
        /// exception, such as a null date.
        /// </summary>
        public string AgeString()
        {
            try
            {
                if (birthDay.year <= 0)
                {
                    return "未知";
                }
                if (live)
                {
                    return (DateTime.Now.Year - birthDay.year + 1).ToString();
                }
                if (dieDay.year <= 0)
                {
                    return "未知";
                }
                return (dieDay.year - birthDay.year + 1).ToString();
            }
            catch
            {
                return "未知";
            }
        }

        public override string ToString()
        {
            try
            {
                string side = "  ";
                if (setConnection)
                    side = "√";
                // Name is padded to 4 characters, sex to 2 and age to 3, so the rows line up.
                return side + getFullString(name, 4) + getFullString(sexString, 2) + getFullString(AgeString(), 3);
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Adds two spaces for each character short of x and leaves longer strings as they are:
        /// "张一" at width 4 gains four spaces, and "10" at width 3 gains two.
        /// </summary>
        private string getFullString(string s, int x)
        {
            for (int i = s.Length; i < x; i++)
                s += "  ";
            return s;
        }
    }
}
